/*
 * Models a debt budget item that belongs to a debt snowball, holding the debt's balance, rate,
 * payments and payoff data alongside the base debt item amounts. Values come first from the budget
 * item contract in the constructor, later from a SnowballDebtBudgetItem snapshot through LoadData,
 * either after a successful save or when state is pushed in through the stateful interface. Each
 * recalculation adds a payoff fraction and re-announces the derived flags, and SnowballInvalidated
 * fires after a save or whenever the summed allocation amount changes, so subscribers can refresh
 * the wider snowball.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using LoggingExtensions = Lorrivik.Logging.Loggers.Mobile.LoggingExtensions;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public sealed class SnowballDebtBudgetItemModel : DebtBudgetItemModelBase, ISnowballDebtBudgetItemModel, IStatefullSnowballDebtBudgetItem
{
    /// <summary>
    /// Handler exceptions are caught and logged in RaiseSnowballInvalidate, so a failing subscriber
    /// does not break a save or a property notification.
    /// </summary>
    public event EventHandler? SnowballInvalidated;
    
    private readonly string debtExternalId;
    private readonly string snowballExternalId;
    private DebtType debtType;
    private DateTime? payoffDate;
    private decimal balance;
    private decimal interestRate;
    private decimal minimumPayment;
    private decimal originalBalance;
    private decimal paidOffAmount;
    private decimal? recommendedPayment;
    private bool isOutdatedBalance;
    private double payoffProgress;
    
    public SnowballDebtBudgetItemModel(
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
        //Signature data
        this.debtExternalId = budgetItem.DebtExternalId ?? string.Empty;
        this.snowballExternalId = budgetItem.SnowballExternalId ?? string.Empty;
        
        //Initial data
        this.payoffDate = budgetItem.PayoffDate;
        this.isOutdatedBalance = budgetItem.OutdatedBalance;
        this.debtType = budgetItem.DebtType.ToModel();
        this.interestRate = budgetItem.DebtInterestRate ?? 0;
        this.minimumPayment = budgetItem.MinimumPayment;
        this.recommendedPayment = budgetItem.RecommendedPayment;
        
        this.balance = budgetItem.DebtBalance ?? 0;
        this.originalBalance = budgetItem.OriginalStartingBalance;
        // The ?? applies to the whole subtraction: original 5000 and balance 3200 give 1800, and a
        // null debt balance gives 0.
        this.paidOffAmount = budgetItem.OriginalStartingBalance - budgetItem.DebtBalance ?? default;

        this.UpdateAmountsAndProgress();
    }

    public string DebtExternalId => this.debtExternalId;
    public string SnowballExternalId => this.snowballExternalId;

    public override decimal Balance
    {
        get => this.balance;
        protected set
        {
            // IsPaidOff and IsActive derive from the balance, so they are announced only when the
            // balance really changes.
            if (SetProperty(ref this.balance, value))
            {
                OnPropertyChanged(nameof(IsPaidOff));
                OnPropertyChanged(nameof(IsActive));
            }
        }
    }
    
    public DebtType DebtType
    {
        get => this.debtType;
        private set => SetProperty(ref this.debtType, value);
    }
    
    public DateTime? PayoffDate
    {
        get => this.payoffDate;
        private set => SetProperty(ref this.payoffDate, value);
    }

    public decimal OriginalBalance
    {
        get => this.originalBalance;
        private set => SetProperty(ref this.originalBalance, value);
    }

    public decimal PaidOffAmount
    {
        get => this.paidOffAmount;
        private set => SetProperty(ref this.paidOffAmount, value);
    }

    public override decimal MinimumPayment
    {
        get => this.minimumPayment;
        protected set
        {
            if (SetProperty(ref this.minimumPayment, value))
            {
                OnPropertyChanged(nameof(HasExtraPayment));
            }
        }
    }

    public decimal? RecommendedPayment
    {
        get => this.recommendedPayment;
        private set
        {
            if (SetProperty(ref this.recommendedPayment, value))
            {
                OnPropertyChanged(nameof(HasExtraPayment));
                OnPropertyChanged(nameof(IsOnTrack));
            }
        }
    }

    public double PayoffProgress
    {
        get => this.payoffProgress;
        private set => SetProperty(ref this.payoffProgress, value);
    }
    
    public bool IsOutdatedBalance
    {
        get => this.isOutdatedBalance;
        private set => SetProperty(ref this.isOutdatedBalance, value);
    }

    /// <summary>
    /// A null recommended payment makes the comparison false, so no extra payment is reported.
    /// </summary>
    public bool HasExtraPayment =>
        this.RecommendedPayment > this.MinimumPayment;

    public decimal InterestRate
    {
        get => this.interestRate;
        private set => SetProperty(ref this.interestRate, value);
    }

    public bool IsOnTrack =>
        this.RecommendedPayment == this.PlannedAmount;

    public override bool IsPaidOff => this.Balance <= 0;
    
    /// <summary>
    /// A paid-off debt stays active while it still has a non-zero planned amount.
    /// </summary>
    public bool IsActive => !this.IsPaidOff || this.PlannedAmount != 0;
    /// <summary>
    /// Deletion is allowed only for the current month or later, measured from the date
    /// TodayProvider gives.
    /// </summary>
    public override bool CanDelete => this.BudgetMonth >= TodayProvider().GetStartOfMonth();

    public async Task SaveDebtAsync(SnowballDebtBudgetItem toBeSaved, CancellationToken cancellationToken)
    {
        var result = await this.BudgetRepository
            .UpdateBudgetItemSnowball(toBeSaved, cancellationToken);

        // A failed update throws before LoadData, so local state is not changed by a failed save.
        if (!result.IsSuccessful)
        {
            throw new BudgetItemUpdateException(result.StatusCode!, 
                result.Error!, "Could not update budget item in the debt snowball API");
        }

        // Data is loaded before recalculating so payoff progress uses the new balances, and
        // listeners are told last.
        LoadData(result.Data!);
        UpdateAmountsAndProgress();
        RaiseSnowballInvalidate();
    }

    /// <summary>
    /// Only loads values; unlike SaveDebtAsync it does not recalculate or raise
    /// SnowballInvalidated.
    /// </summary>
    void IStatefullSnowballDebtBudgetItem.SetSnowballState(SnowballDebtBudgetItem snowballDebt)
    {
        LoadData(snowballDebt);
    }

    protected override void UpdateAmountsAndProgress()
    {
        // The base recalculation runs first, then payoff progress, and the computed flags are
        // re-announced because they have no setters of their own.
        base.UpdateAmountsAndProgress();

        PayoffProgress = GetPayoffProgress();
        
        OnPropertyChanged(nameof(IsActive));
        OnPropertyChanged(nameof(IsOnTrack));
        OnPropertyChanged(nameof(IsPaidOff));
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        // A change in summed allocations invalidates the snowball before the regular notification
        // goes out.
        if (e.PropertyName == nameof(AllocationAmountSummed))
        {
            RaiseSnowballInvalidate();
        }

        base.OnPropertyChanged(e);
    }

    private void LoadData(SnowballDebtBudgetItem snowballDebtBudgetItem)
    {
        // Each value goes through its setter, so change notifications fire per property;
        // PaidOffAmount is derived here rather than read from the snapshot.
        Label = snowballDebtBudgetItem.Label;
        DebtType = snowballDebtBudgetItem.DebtType;
        IsOutdatedBalance = snowballDebtBudgetItem.IsOutdatedBalance;
        Balance = snowballDebtBudgetItem.Balance;
        InterestRate = snowballDebtBudgetItem.InterestRate;
        MinimumPayment = snowballDebtBudgetItem.MinimumPayment;
        OriginalBalance = snowballDebtBudgetItem.OriginalBalance;
        PaidOffAmount = snowballDebtBudgetItem.OriginalBalance - snowballDebtBudgetItem.Balance;
        PayoffDate = snowballDebtBudgetItem.PayoffDate;
        RecommendedPayment = snowballDebtBudgetItem.RecommendedPayment;
        SortOrder = snowballDebtBudgetItem.SortOrder;
    }

    private void RaiseSnowballInvalidate()
    {
        try
        {
            SnowballInvalidated?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception e)
        {
            LoggingExtensions.LogException(e);
        }
    }

    private double GetPayoffProgress()
    {
        // Zero when there is no original balance to divide by or nothing has been paid. Example:
        // 1800 paid of 5000 gives 0.36, and paying more than the original is clamped to 1.
        if (this.OriginalBalance == 0 || this.PaidOffAmount <= 0)
        {
            return 0;
        }
        
        return Math.Min((double)this.PaidOffAmount / (double)this.OriginalBalance, 1);
    }
}
