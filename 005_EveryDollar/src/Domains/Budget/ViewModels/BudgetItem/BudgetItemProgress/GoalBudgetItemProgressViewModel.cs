/*
 * Goal items reuse the sinking fund status-to-color mapping and differ only by showing a target
 * image.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public class GoalBudgetItemProgressViewModel(IBudgetItemModel budgetItem)
    : SinkingFundBudgetItemProgressViewModel(budgetItem)
{
    public override string ProgressImage => "target";
}
