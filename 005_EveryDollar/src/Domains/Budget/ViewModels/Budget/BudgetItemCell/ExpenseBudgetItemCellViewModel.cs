/*
 * An expense cell with no behavior beyond the due-date cell base; BudgetItemType reports its own
 * type name.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class ExpenseBudgetItemCellViewModel : DueDateBudgetItemCellViewModelBase
{
    public ExpenseBudgetItemCellViewModel(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }
}
