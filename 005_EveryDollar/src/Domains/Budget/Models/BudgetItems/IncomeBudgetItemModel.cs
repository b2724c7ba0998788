/*
 * Models an income item where a positive allocation sum is money received, measured against the
 * planned amount only. Planned and spent progress share one calculation, and amounts are computed
 * once at the end of construction.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Allocations.Services;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Income Budget Item Model
/// </summary>
public sealed class IncomeBudgetItemModel : BudgetItemModelBase, IIncomeBudgetItemModel
{
    public IncomeBudgetItemModel(
        BudgetItemContract budgetItem,
        BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        FillSchedule fillschedule)
        : base(
            budgetItem,
            budgetGroup,
            budgetRepository,
            allocationSyncService,
            appFeatures,
            position,
            budgetMonth,
            groupPosition,
            fillschedule)
    {
        this.UpdateAmountsAndProgress();
    }

    protected override decimal FillAmountSign => decimal.One;

    protected override double GetPlannedAmountProgress(decimal allocationAmountSummed)
    {
        return this.ComputePlannedAndSpentProgress(allocationAmountSummed);
    }

    protected override double GetSpentAmountProgress(decimal allocationAmountSummed)
    {
        return this.ComputePlannedAndSpentProgress(allocationAmountSummed);
    }

    protected override double GetRemainingAmountProgress()
    {
        if (this.PlannedAmount == decimal.Zero)
        {
            // With nothing planned, remaining progress is 0 rather than dividing by zero.
            return 0.0;
        }

        // 0.4 of the plan received leaves 0.6; receiving more than planned clamps to 0.
        return Math.Max(1 - this.SpentAmountProgress, 0);
    }

    protected override decimal GetAmountRemaining(decimal allocationAmountSummed)
    {
        // Receiving more than planned leaves nothing: planned 1000 and received 1200 give 0, while
        // 300 received gives 700.
        if (allocationAmountSummed > this.PlannedAmount)
        {
            return decimal.Zero;
        }

        return this.PlannedAmount - allocationAmountSummed;
    }

    /// <summary>
    /// The raw sum is tracked, negative values included.
    /// </summary>
    protected override decimal GetAmountTracked(decimal allocationAmountSummed) => allocationAmountSummed;

    protected override BudgetItemStatus GetStatus()
    {
        // Only receiving more than planned maps to ExactlyTracked; exactly 1 or less falls to the
        // base status.
        if (this.SpentAmountProgress > 1)
        {
            return BudgetItemStatus.ExactlyTracked;
        }

        return base.GetStatus();
    }

    private double ComputePlannedAndSpentProgress(decimal allocationAmountSummed)
    {
        // Decimal division by zero would throw, so a zero plan reports 0.
        if (this.PlannedAmount == decimal.Zero)
        {
            return 0;
        }

        // Planned 1000 and received 300 give 0.3; a negative sum clamps to 0.
        return Math.Max((double)(allocationAmountSummed / this.PlannedAmount), 0);
    }
}
