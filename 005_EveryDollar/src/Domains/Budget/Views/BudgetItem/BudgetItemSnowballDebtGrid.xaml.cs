/*
 * Wraps a bound snowball debt budget item in a details view model and, when its command runs,
 * navigates through Shell to that item's debt details page. The view model field is set during
 * binding and read by the command.
 */
using EveryDollar.Domains.Budget.Pages;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemSnowballDebtGrid
{
    private BudgetItemSnowballDebtDetailsViewModel? viewModel;

    public BudgetItemSnowballDebtGrid()
    {
        // Created before InitializeComponent so XAML bindings read a non-null command.
        OpenDebtDetailsPageCommand = new AsyncRelayCommand(OpenDebtDetailsPage);

        InitializeComponent();
    }

    public IAsyncRelayCommand OpenDebtDetailsPageCommand { get; }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not ISnowballDebtBudgetItemModel budgetItem)
        {
            return;
        }

        BindingContext = viewModel = new BudgetItemSnowballDebtDetailsViewModel(budgetItem);
    }

    private async Task OpenDebtDetailsPage()
    {
        // A missing view model or a false flag skips navigation.
        if (viewModel?.EnableDebtDetailsRow is not true)
        {
            return;
        }

        await Task.Delay(50);

        // Relative route passes the view model's Id as the BudgetItemId query parameter.
        await Shell.Current.GoToAsync($"./{nameof(BudgetItemSnowballDebtDetailsPage)}?{nameof(BudgetItemSnowballDebtDetailsPage.BudgetItemId)}={viewModel.Id}");
    }
}
