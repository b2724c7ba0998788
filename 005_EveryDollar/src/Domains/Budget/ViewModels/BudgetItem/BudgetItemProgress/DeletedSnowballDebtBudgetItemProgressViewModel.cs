/*
 * Progress view model for a deleted snowball debt item. It is grey while nothing is tracked and
 * green for every other status, including over tracked, and it always shows a dollar-sign image.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public class DeletedSnowballDebtBudgetItemProgressViewModel(IDeletedSnowballDebtBudgetItemModel budgetItem)
    : BudgetItemProgressViewModelBase(budgetItem)
{
    public override RdsColors ProgressColor => this.BudgetItem.Status == BudgetItemStatus.NoneTracked
        ? RdsColors.Grey700
        : RdsColors.Green400;

    public override string ProgressImage => "dollar_sign";
}
