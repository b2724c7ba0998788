/*
 * Income cell that fills the base cell's hooks with income values. It reports the model's tracked
 * amount directly, uses the success color for both progress bars, and keeps every label in the
 * surface content color except the spent label for a negative tracked amount.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class IncomeBudgetItemCellViewModel : BudgetItemCellViewModelBase
{
    public IncomeBudgetItemCellViewModel(
        IBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
    }

    protected override decimal GetTrackedAmount()
    {
        return BudgetItemModel.TrackedAmount;
    }

    protected override RdsColors GetPlannedAmountLabelColor()
    {
        return RdsColors.SurfaceContent;
    }

    protected override RdsColors GetSpentAmountLabelColor()
    {
        // A tracked amount below zero, such as -20, turns the spent label to the important color.
        // Zero or any positive amount keeps surface content.
        var isDual = BudgetItemModel.TrackedAmount < 0M;

        return isDual ? RdsColors.Important : RdsColors.SurfaceContent;
    }

    protected override RdsColors GetRemainingAmountLabelColor()
    {
        return RdsColors.SurfaceContent;
    }

    protected override RdsColors GetPlannedProgressColor()
    {
        return RdsColors.Success;
    }

    protected override RdsColors GetSpentProgressColor()
    {
        return RdsColors.Success;
    }
}
