/*
 * Debt item for a snowball debt that was deleted: it cannot be deleted, never reports itself as
 * paid off, and keeps Balance and MinimumPayment as plain settable values that this class never
 * assigns.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public sealed class DeletedSnowballDebtBudgetItemModel : DebtBudgetItemModelBase, IDeletedSnowballDebtBudgetItemModel
{
    public DeletedSnowballDebtBudgetItemModel(BudgetItemContract budgetItem, BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository, IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures, int position, DateTime budgetMonth, int groupPosition, FillSchedule? fillSchedule, ISettingsRepository settingsRepository) : base(
        budgetItem, budgetGroup, budgetRepository, scheduleReminderService, allocationSyncService,
        appFeatures, position, budgetMonth, groupPosition, fillSchedule, settingsRepository)
    {
        // Computes the totals after all base constructors have run, so the debt formulas work on a
        // fully built object.
        UpdateAmountsAndProgress();
    }

    public override decimal Balance { get; protected set; }
    public override bool IsPaidOff => false;
    public override decimal MinimumPayment { get; protected set; }
    public override bool CanDelete => false;
}
