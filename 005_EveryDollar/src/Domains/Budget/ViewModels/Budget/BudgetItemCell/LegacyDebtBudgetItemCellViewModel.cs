/*
 * Cell for a legacy debt item. It adds nothing to the due-date cell base and passes its model and
 * view state straight through.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class LegacyDebtBudgetItemCellViewModel : DueDateBudgetItemCellViewModelBase
{
    public LegacyDebtBudgetItemCellViewModel(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }
}
