/*
 * Models an expense budget item that treats a negative allocation sum as money spent. It measures
 * progress and the remaining amount against the planned amount, or against the funded amount when
 * the safe-to-spend feature is on. Amounts are computed once after the base constructors load the
 * due-date state, and again whenever that feature flag changes. The item can also be converted to
 * a sinking fund through the repository.
 */
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Allocations.Services;
using EveryDollar.Shared.Extensions;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public sealed class ExpenseBudgetItemModel : DueDateBudgetItemModelBase, IExpenseBudgetItemModel
{
    public ExpenseBudgetItemModel(
        BudgetItemContract budgetItem,
        BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository,
        IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        FillSchedule fillschedule,
        ISettingsRepository settingsRepository)
        : base(
            budgetItem,
            budgetGroup,
            budgetRepository,
            scheduleReminderService,
            allocationSyncService,
            appFeatures,
            position,
            budgetMonth,
            groupPosition,
            fillschedule,
            settingsRepository)
    {
        // Runs after the base constructors, so the planned amount and the other loaded values are
        // in place.
        this.UpdateAmountsAndProgress();
    }

    public async Task<ISinkingFundBudgetItemModel> ConvertToFundAsync(decimal startingBalance, decimal targetAmount, CancellationToken cancellationToken)
    {
        await this.BudgetRepository.ConvertBudgetItemToFundAsync(this.BudgetId, this.Id, startingBalance, targetAmount, cancellationToken);
        // The returned model is built from this instance plus the given balances, not from a
        // server response.
        return new SinkingFundBudgetItemModel(this, startingBalance, targetAmount);
    }

    protected override double GetPlannedAmountProgress(decimal allocationAmountSummed)
    {
        if (this.PlannedAmount == decimal.Zero)
        {
            // With nothing planned, any spending shows as full progress (1); otherwise 0. This
            // also avoids dividing by zero.
            return allocationAmountSummed < decimal.Zero ? 1 : 0;
        }

        // Negates the sum: planned 200 and a sum of -50 give 0.25; a positive sum (money coming
        // back) clamps to 0.
        return Math.Max((double)((decimal.MinusOne * allocationAmountSummed) / this.PlannedAmount), 0);
    }

    protected override double GetSpentAmountProgress(decimal allocationAmountSummed)
    {
        // The safe-to-spend flag switches the baseline from planned to funded; the same choice is
        // repeated in the two methods below.
        var plannedOrFunded = this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount;

        if (plannedOrFunded == decimal.Zero)
        {
            return allocationAmountSummed < decimal.Zero ? 1 : 0;
        }

        return Math.Max((double)((decimal.MinusOne * allocationAmountSummed) / plannedOrFunded), 0);
    }

    protected override double GetRemainingAmountProgress()
    {
        var plannedOrFunded = this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount;

        if (plannedOrFunded == decimal.Zero)
        {
            return 0;
        }

        // Derived from SpentAmountProgress: 0.25 spent gives 0.75; overspending at 1.2 clamps to
        // 0.
        return Math.Max(1 - this.SpentAmountProgress, 0);
    }

    protected override decimal GetAmountRemaining(decimal allocationAmountSummed)
    {
        var plannedOrFunded = this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount;
        // Funded 200 plus a sum of -50 leaves 150; overspending gives a negative remainder.
        return plannedOrFunded + allocationAmountSummed;
    }

    protected override decimal GetAmountTracked(decimal allocationAmountSummed)
    {
        // A net positive sum counts as nothing tracked; only spending is reported.
        return allocationAmountSummed > decimal.Zero ? decimal.Zero : allocationAmountSummed;
    }

    protected override BudgetItemStatus GetStatus()
    {
        // Spending against a zero plan is OverTracked; every other case uses the base status.
        if (this.PlannedAmount == decimal.Zero && this.TrackedAmount < decimal.Zero)
        {
            return BudgetItemStatus.OverTracked;
        }

        return base.GetStatus();
    }

    protected override void OnAppFeatureChanged(string propertyName)
    {
        if (propertyName == nameof(this.AppFeatures.IsSafeToSpendEnabled))
        {
            // Recomputed before the base handler runs, so the amounts already reflect the new
            // flag.
            this.UpdateAmountsAndProgress();
        }

        base.OnAppFeatureChanged(propertyName);
    }
}
