/*
 * Renders a migrated old-style debt item whose balance is derived, not stored. Each recompute sets
 * Balance to the starting balance minus the tracked amount, and IsPaidOff follows from that. The
 * starting balance and minimum payment come from the item contract.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Budget Item representing old a style debt item. Only for rendering migrated legacy data.
/// </summary>
public sealed class LegacyDebtBudgetItemModel : DebtBudgetItemModelBase, ILegacyDebtBudgetItemModel
{
    /// <summary>
    /// Set once from the contract; the basis for every Balance recompute.
    /// </summary>
    private readonly decimal startingBalance;
    private decimal balance;
    private decimal minimumPayment;

    public LegacyDebtBudgetItemModel(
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
        this.startingBalance = budgetItem.BudgetStartingBalance;
        this.minimumPayment = budgetItem.MinimumPayment;
        // Runs after startingBalance is assigned, because the override below reads it.
        this.UpdateAmountsAndProgress();
    }

    public override decimal Balance
    {
        get => this.balance;
        protected set
        {
            // SetProperty returns true only on a real change, which triggers another recompute;
            // that pass assigns the same value, gets false and stops.
            if (this.SetProperty(ref this.balance, value))
            {
                this.UpdateAmountsAndProgress();
            }
        }
    }

    /// <summary>
    /// Debt balance is treated as paid off at zero or below.
    /// </summary>
    public override bool IsPaidOff => this.Balance <= decimal.Zero;

    public override decimal MinimumPayment
    {
        get => this.minimumPayment;
        protected set => this.SetProperty(ref this.minimumPayment, value);
    }

    public decimal StartingBalance => this.startingBalance;

    protected override void UpdateAmountsAndProgress()
    {
        // Base runs first, so TrackedAmount is current before Balance is derived from it.
        base.UpdateAmountsAndProgress();

        // This is different because it is a calculation and not a setting
        this.Balance = this.StartingBalance - this.TrackedAmount;

        // IsPaidOff has no setter, so its notification is raised on every recompute.
        this.OnPropertyChanged(nameof(this.IsPaidOff));
    }
}
