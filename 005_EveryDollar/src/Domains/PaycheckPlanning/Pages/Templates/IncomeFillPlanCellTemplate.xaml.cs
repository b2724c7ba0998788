/*
 * Opens the budget item fill schedule details page modally for an income fill plan, passing its
 * budget item id in the navigation query; a null plan does nothing, and navigation failures go
 * through the shared error handler.
 */
#nullable disable
using EveryDollar.Domains.Budget.Pages;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.PaycheckPlanning.Pages.Templates;

public partial class IncomeFillPlanCellTemplate : Grid
{
    public IncomeFillPlanCellTemplate()
    {
        // The getter-only property raises no change notification, so the command is created before
        // InitializeComponent for XAML bindings to find an instance.
        EditFillScheduleCommand = new AsyncRelayCommand<IncomeFillPlanViewModel>(OnEditFillSchedule);

        InitializeComponent();
    }

    public IAsyncRelayCommand EditFillScheduleCommand { get; }

    private static async Task OnEditFillSchedule(IncomeFillPlanViewModel viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            () => Shell.Current.GoToAsync(
                $"{nameof(BudgetItemFillScheduleDetailsPage)}?" +
                $"BudgetItemId={viewModel.BudgetItemId}&IsModal=true"
            )
        );
    }
}
