/*
 * Replaces a bound budget item model with a grid view model built from the currently selected
 * budget, and opens fill schedule details on command. When the upgrade flow feature is on, the
 * command goes to a trial primer page instead. Otherwise a zero fill amount raises DisplayAlert
 * rather than navigating. The view model is disposed once the control is detached from its parent.
 */
using EveryDollar.Domains.Budget.Pages;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemFillScheduleGrid
{
    private BudgetItemFillScheduleGridViewModel? viewModel;

    public BudgetItemFillScheduleGrid()
    {
        // Created before InitializeComponent so bindings resolved while the XAML loads find a
        // non-null command.
        OpenFillScheduleDetailCommand = new AsyncRelayCommand(OpenFillScheduleDetails);
        InitializeComponent();
    }

    public event EventHandler<DisplayAlertEventArgs>? DisplayAlert;

    public IAsyncRelayCommand OpenFillScheduleDetailCommand { get; }

    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IBudgetItemModel budgetItemModel)
        {
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            // Setting BindingContext here fires this override again, but the new value is a view
            // model rather than an IBudgetItemModel, so the branch is skipped and no loop occurs.
            BindingContext = viewModel = new BudgetItemFillScheduleGridViewModel(budgetsModel.SelectedBudget, budgetItemModel, appFeatures);
        }
    }

    private async Task OpenFillScheduleDetails()
    {
        if (appFeatures.IsUpgradeFlowEnabled)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
                async () =>
                {
                    await Shell.Current.GoToAsync("PaycheckPlanningTrialPrimer");
                }
            );
        }
        else if (viewModel != null)
        {
            // A zero fill amount leaves nothing to schedule, so the user is alerted and navigation
            // stops.
            if (viewModel.FillAmount == 0M)
            {
                DisplayAlert?.Invoke(this, new DisplayAlertEventArgs(AlertMessage.PlannedAmountNotSet, "OK"));
                return;
            }

            try
            {
                await Task.Delay(50);
                // The relative route passes the view model's Id as the details page's BudgetItemId
                // query value.
                await Shell.Current.GoToAsync(
                    $"./{nameof(BudgetItemFillScheduleDetailsPage)}?{nameof(BudgetItemFillScheduleDetailsPage.BudgetItemId)}={viewModel.Id}");
            }
            catch (Exception)
            {
            }
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null parent means the control was removed, so the view model it created is released.
        if (Parent is null && viewModel is not null)
        {
            viewModel.Dispose();
        }
    }
}
