/*
 * A due-date cell for a deleted snowball debt that behaves like its base cell, except that it
 * reports CanDelete as false.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class DeletedSnowballDebtBudgetItemCellViewModel : DueDateBudgetItemCellViewModelBase
{
    public DeletedSnowballDebtBudgetItemCellViewModel(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }

    public override bool CanDelete => false;
}
