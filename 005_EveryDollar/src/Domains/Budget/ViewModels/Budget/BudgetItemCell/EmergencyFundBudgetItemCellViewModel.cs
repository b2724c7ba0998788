/*
 * An emergency fund cell that adds nothing to the sinking fund cell it derives from; only its
 * runtime type, and so BudgetItemType, differs.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class EmergencyFundBudgetItemCellViewModel : SinkingFundBudgetItemCellViewModel
{
    public EmergencyFundBudgetItemCellViewModel(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }
}
