/*
 * Debt-item maths: progress is the share of the planned amount paid, counting negative allocation
 * amounts as payments, and remaining is planned minus the absolute allocation total. Balance,
 * payoff and minimum payment are left to derived types.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public abstract class DebtBudgetItemModelBase : DueDateBudgetItemModelBase, IDebtBudgetItemModel
{
    public abstract decimal Balance { get; protected set; }
    public abstract bool IsPaidOff { get; }
    public abstract decimal MinimumPayment { get; protected set; }

    protected DebtBudgetItemModelBase(BudgetItemContract budgetItem, BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository, IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures, int position, DateTime budgetMonth, int groupPosition, FillSchedule? fillschedule, ISettingsRepository settingsRepository) : base(
        budgetItem, budgetGroup, budgetRepository, scheduleReminderService, allocationSyncService, appFeatures, position,
        budgetMonth, groupPosition, fillschedule, settingsRepository)
    {
    }

    /// <summary>
    /// Planned progress and spent progress are always the same value for debts.
    /// </summary>
    protected override double GetPlannedAmountProgress(decimal allocationAmountSummed)
    {
        return ComputePlannedAndSpentProgress(allocationAmountSummed);
    }

    protected override double GetSpentAmountProgress(decimal allocationAmountSummed)
    {
        return ComputePlannedAndSpentProgress(allocationAmountSummed);
    }

    /// <summary>
    /// Spent 0.4 gives 0.6, and overspending is clamped at 0.
    /// </summary>
    protected override double GetRemainingAmountProgress()
    {
        if (PlannedAmount == 0)
        {
            return 0.0;
        }
        return Math.Max(1 - SpentAmountProgress, 0);
    }

    /// <summary>
    /// Takes the absolute sum, so with 500 planned, totals of -200 and 200 both leave 300.
    /// </summary>
    protected override decimal GetAmountRemaining(decimal allocationAmountSummed)
    {
        return PlannedAmount - Math.Abs(allocationAmountSummed);
    }

    protected override decimal GetAmountTracked(decimal allocationAmountSummed)
    {
        return allocationAmountSummed;
    }

    /// <summary>
    /// Returns 0 when the planned amount is zero, because decimal division by zero would throw. The
    /// sum is negated so payments count upward: with 500 planned, a sum of -200 gives 0.4, and a
    /// positive sum is clamped to 0.
    /// </summary>
    private double ComputePlannedAndSpentProgress(decimal allocationAmountSummed)
    {
        if (PlannedAmount == 0)
        {
            return 0.0;
        }
        return Math.Max((double)(-1 * allocationAmountSummed / PlannedAmount), 0);
    }
}
