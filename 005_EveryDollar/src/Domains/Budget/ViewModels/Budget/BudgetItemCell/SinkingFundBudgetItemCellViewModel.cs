/*
 * Cell for a sinking fund item. It adds nothing to the due-date cell base and passes its model and
 * view state straight through.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class SinkingFundBudgetItemCellViewModel : DueDateBudgetItemCellViewModelBase
{
    public SinkingFundBudgetItemCellViewModel(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }
}
