/*
 * Models a sinking-fund budget item that keeps a starting balance, an original balance and a
 * target amount on top of the due-date item base, and recalculates amounts and progress whenever
 * any of them changes. Each Save method writes one value through the budget repository and applies
 * the returned value only on success, which fires the matching setter and its recalculation. The
 * overrides feed that recalculation: tracked amount counts only net spending, remaining amount
 * adds the starting balance, and the ideal amount switches between funded and planned with the
 * safe-to-spend feature, so toggling that feature recalculates again.
 */
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class SinkingFundBudgetItemModel : DueDateBudgetItemModelBase, ISinkingFundBudgetItemModel
{
    /// <summary>
    /// A null starting balance is treated as zero in every amount and progress formula below.
    /// </summary>
    private decimal? startingBalance;
    private decimal? originalBalance;
    private decimal? targetAmount;

    public SinkingFundBudgetItemModel(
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
        ISettingsRepository settingsRepository): base(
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
        // Fields are set directly so the single recalculation below runs once with all three
        // values in place, rather than once per setter.
        this.startingBalance = budgetItem.BudgetStartingBalance;
        this.originalBalance = budgetItem.OriginalStartingBalance;
        this.targetAmount = budgetItem.FundTargetAmount;

        this.UpdateAmountsAndProgress();
    }

    /// <summary>
    /// Builds a sinking fund from an existing expense item; the original balance starts at zero.
    /// </summary>
    public SinkingFundBudgetItemModel(
        ExpenseBudgetItemModel expenseBudgetItem,
        decimal stargingBalance,
        decimal targetAmount) : base(expenseBudgetItem)
    {
        this.startingBalance = stargingBalance;
        this.originalBalance = 0;
        this.targetAmount = targetAmount;

        this.UpdateAmountsAndProgress();
    }
    
    public decimal? StartingBalance
    {
        get => this.startingBalance;
        internal set
        {
            // Recalculation runs only when SetProperty reports that the value actually changed.
            if (SetProperty(ref this.startingBalance, value))
            {
                this.UpdateAmountsAndProgress();
            }
        }
    }
    
    public decimal? OriginalBalance
    {
        get => this.originalBalance;
        internal set
        {
            if (SetProperty(ref this.originalBalance, value))
            {
                this.UpdateAmountsAndProgress();
            }
        }
    }
    
    public decimal? TargetAmount
    {
        get => this.targetAmount;
        private set
        {
            if (SetProperty(ref this.targetAmount, value))
            {
                this.UpdateAmountsAndProgress();
            }
        }
    }
    
    public virtual async Task SaveStartingBalanceAsync(decimal newStartingBalance, 
        CancellationToken cancellationToken)
    {
        var result = await this.BudgetRepository
            .UpdateBudgetItemStartingBalanceAsync(
                this.BudgetId,
                this.Id,
                newStartingBalance,
                cancellationToken);

        // On failure the local value is left as it was and nothing is thrown.
        if (result.IsSuccessful)
        {
            this.StartingBalance = result.Data;
        }
    }
    
    public virtual async Task SaveOriginalBalanceAsync(decimal newOriginalBalance, 
        CancellationToken cancellationToken)
    {
        var result = await this.BudgetRepository
            .UpdateBudgetItemOriginalBalanceAsync(
                this.BudgetId,
                this.Id,
                newOriginalBalance,
                cancellationToken);

        // The repository returns both balances, so both are applied, and each setter recalculates
        // on its own.
        if (result.IsSuccessful)
        {
            this.StartingBalance = result.Data.BudgetStartingBalance;
            this.OriginalBalance = result.Data.OriginalStartingBalance;
        }
    }
    
    public virtual async Task SaveTargetAmountAsync(decimal newTargetAmount, 
        CancellationToken cancellationToken)
    {
        var result = await this.BudgetRepository
            .UpdateBudgetItemTargetAmountAsync(
                this.BudgetId,
                this.Id,
                newTargetAmount,
                cancellationToken);

        if (result.IsSuccessful)
        {
            this.TargetAmount = result.Data;
        }
    }

    public async Task AdjustCurrentBalanceAsync(decimal difference, 
        CancellationToken cancellationToken)
    {
        // Records the change as an allocated transaction of the given difference, dated now; the
        // local balance fields are not changed by this call.
        await this.AllocationSyncService.RequestAllocatedTransactionCreationAsync(
            this.BudgetId,
            this.Id,
            DateTime.Now,
            difference,
            "Balance Updated");
    }

    protected override double GetPlannedAmountProgress(decimal allocationAmountSummed)
    {
        // Progress is zero when nothing is planned, nothing is tracked, or a starting balance
        // exists while tracked is positive. Example: planned 100, starting 50, tracked -30 gives
        // 30 / 150 = 0.2.
        if (this.PlannedAmount == 0 || this.TrackedAmount == 0 || (this.StartingBalance != null && this.TrackedAmount > 0))
        {
            return 0;
        }

        return Math.Max(-1 * (double)this.TrackedAmount / (double)(this.PlannedAmount + (this.StartingBalance ?? 0)), 0);
    }

    protected override double GetSpentAmountProgress(decimal allocationAmountSummed)
    {
        // With safe-to-spend on, progress is measured against the funded amount instead of the
        // planned amount.
        var idealAmount = this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount;
        if (idealAmount == 0 || this.TrackedAmount == 0 || (this.StartingBalance != null && this.TrackedAmount > 0))
        {
            return 0;
        }

        return Math.Max(-1 * (double)this.TrackedAmount / (double)(idealAmount + (this.StartingBalance ?? 0)), 0);
    }

    protected override decimal GetAmountRemaining(decimal allocationAmountSummed)
    {
        // Example with safe-to-spend off: planned 100, allocations summed -30 and starting balance
        // 50 give 100 - 30 + 50 = 120.
        return (this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount) + allocationAmountSummed + (this.StartingBalance ?? 0);
    }

    protected override decimal GetAmountTracked(decimal allocationAmountSummed)
    {
        // Only net spending counts as tracked: a positive allocation sum yields zero, and a
        // negative one is returned as is.
        if (allocationAmountSummed > 0)
        {
            return 0;
        }

        return allocationAmountSummed;
    }

    protected override BudgetItemStatus GetStatus()
    {
        // A negative remaining amount marks the fund as over-tracked before the base rules are
        // consulted.
        if (this.RemainingAmount < 0)
        {
            return BudgetItemStatus.OverTracked;
        }

        return base.GetStatus();
    }

    protected override double GetRemainingAmountProgress()
    {
        var idealAmount = this.AppFeatures.IsSafeToSpendEnabled ? this.FundedAmount : this.PlannedAmount;
        if (idealAmount == 0)
        {
            return 0;
        }

        // Reads the stored SpentAmountProgress, so it reflects the spent progress last calculated;
        // spent progress above 1 is clamped to zero here.
        return Math.Max(1 - this.SpentAmountProgress, 0);
    }

    protected override void OnAppFeatureChanged(string propertyName)
    {
        base.OnAppFeatureChanged(propertyName);

        // Safe-to-spend changes the ideal amount used by the overrides above, so the totals must
        // be recomputed.
        if(propertyName == nameof(IAppFeatures.IsSafeToSpendEnabled))
        {
            this.UpdateAmountsAndProgress();
        }
    }
}
