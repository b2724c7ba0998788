/*
 * Legacy debt items keep the expense dollar-sign image but replace its color rule. The color is
 * grey when nothing is tracked and green otherwise, so an item is never red and no status throws.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public class LegacyDebtBudgetItemProgressViewModel(IBudgetItemModel budgetItem) :
    ExpenseBudgetItemProgressViewModel(budgetItem)
{
    public override RdsColors ProgressColor => this.BudgetItem.Status == BudgetItemStatus.NoneTracked
        ? RdsColors.Grey700
        : RdsColors.Green400;
}
