/*
 * The expense group's add-item footer; all editing and creating come from the footer base, and
 * this type only supplies the Add Item prompt text.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class ExpenseBudgetItemFooterViewModel : BudgetItemFooterViewModelBase
{
    private const string ExpenseAddLabel = "Add Item";

    public ExpenseBudgetItemFooterViewModel(
        ICreateBudgetItemModel createBudgetItemModel,
        INavigationService navigationService)
        : base(createBudgetItemModel, navigationService)
    {
        // No additional data needed.
    }

    public override string AddLabel => ExpenseAddLabel;
}
