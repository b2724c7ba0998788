/*
 * Wraps a bound goal budget item in a BudgetItemGoalViewModel and navigates to the goal details
 * page on command. When the binding context becomes an IGoalBudgetItemModel, it is replaced by the
 * view model, whose Id the edit command passes as a query parameter.
 */
using EveryDollar.Domains.Budget.Pages;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Behaviors;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemGoalGrid : Grid
{
    private BudgetItemGoalViewModel? viewModel;
    
    public BudgetItemGoalGrid()
	{
		// Set before InitializeComponent so XAML bindings to GoalEditCommand see the command.
		GoalEditCommand = new AsyncRelayCommand(OpenGoalDetails);
        InitializeComponent();
    }
    
    public IRelayCommand GoalEditCommand { get; }

    private async Task OpenGoalDetails()
    {
        try
        {
            // Nothing to open until a goal item has been bound.
            if (viewModel != null)
            {
                await Shell.Current.GoToAsync($"{nameof(BudgetItemGoalDetailsPage)}?{nameof(BudgetItemGoalDetailsPage.BudgetItemId)}={viewModel.Id}");
            }
        }
        catch (Exception)
        {
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (this.BindingContext is IGoalBudgetItemModel item)
        {
            // Reassigning BindingContext runs this override again, and only IGoalBudgetItemModel
            // values are rewrapped.
            BindingContext = viewModel = new BudgetItemGoalViewModel(item);
        }
    }
}
