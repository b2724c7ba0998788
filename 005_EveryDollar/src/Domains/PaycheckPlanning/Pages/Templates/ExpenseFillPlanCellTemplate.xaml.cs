using EveryDollar.Domains.Budget.Pages;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.PaycheckPlanning.Pages.Templates;

/// <summary>
/// The xaml cs class.
/// </summary>
public partial class ExpenseFillPlanCellTemplate : Grid
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExpenseFillPlanCellTemplate"/> class.
    /// </summary>
    public ExpenseFillPlanCellTemplate()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Gets the edit fill schedule command.
    /// </summary>
    public IAsyncRelayCommand EditFillScheduleCommand { get; } =
        new AsyncRelayCommand<ExpenseFillPlanViewModel>(OnEditFillSchedule);

    /// <summary>
    /// Static so the command can be created in the property initializer.
    /// </summary>
    private static async Task OnEditFillSchedule(ExpenseFillPlanViewModel? viewModel)
    {
        // A tap with no bound item does nothing.
        if (viewModel == null)
        {
            return;
        }

        // Passes the item id and IsModal=true as query parameters to the details page route;
        // failures during navigation go through the shared error handler instead of escaping the
        // command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(()
            => Shell.Current.GoToAsync($"{nameof(BudgetItemFillScheduleDetailsPage)}?{nameof(ExpenseFillPlanViewModel.BudgetItemId)}={viewModel.BudgetItemId}&IsModal=true"));
    }
}
