/*
 * Sinking fund progress uses the same status-to-color mapping as expenses, with a piggy bank
 * image. Goal progress derives from it.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress;

public class SinkingFundBudgetItemProgressViewModel(IBudgetItemModel budgetItem) :
    BudgetItemProgressViewModelBase(budgetItem)
{
    /// <summary>
    /// Grey means none tracked, green means under or exactly tracked, and red means over tracked.
    /// Any status outside these four throws ArgumentOutOfRangeException when ProgressColor is read.
    /// </summary>
    public override RdsColors ProgressColor => this.BudgetItem.Status switch
    {
        BudgetItemStatus.NoneTracked => RdsColors.Grey700,
        BudgetItemStatus.UnderTracked or BudgetItemStatus.ExactlyTracked => RdsColors.Green400,
        BudgetItemStatus.OverTracked => RdsColors.Red100,
        _ => throw new ArgumentOutOfRangeException(nameof(this.BudgetItem.Status), this.BudgetItem.Status,
            $"The {nameof(BudgetItemStatus)} ProgressColor provided is not supported.")
    };

    public override string ProgressImage => "piggy_bank";
}
