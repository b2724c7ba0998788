/*
 * Income progress only tells "nothing tracked" (grey) apart from every other status (green), so an
 * over tracked income item still shows green. The image is a dollar bill.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public class IncomeBudgetItemProgressViewModel(IBudgetItemModel budgetItem) : BudgetItemProgressViewModelBase(budgetItem)
{
    public override RdsColors ProgressColor => this.BudgetItem.Status == BudgetItemStatus.NoneTracked
        ? RdsColors.Grey700
        : RdsColors.Green400;

    public override string ProgressImage => "dollar_bill";
}
