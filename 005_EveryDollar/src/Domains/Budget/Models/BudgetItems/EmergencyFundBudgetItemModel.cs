/*
 * A sinking-fund item that hides its delete action while its label equals a fixed default name;
 * all constructor arguments and other behaviour pass straight to the sinking-fund base.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Emergency Fund Budget Item Model that cannot be deleted while it keeps its default label.
/// </summary>
public class EmergencyFundBudgetItemModel : SinkingFundBudgetItemModel, IEmergencyFundBudgetItemModel
{
    /// <summary>
    /// Compared with ordinal, case-sensitive string equality, so a label that differs only in case
    /// or spacing makes the item deletable.
    /// </summary>
    private const string EmergencyFundLabel = "Emergency Fund";

    public EmergencyFundBudgetItemModel(
        BudgetItemContract budgetItem,
        BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository,
        IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        FillSchedule fillSchedule,
        ISettingsRepository settingsRepository)
        : base(budgetItem, budgetGroup, budgetRepository, scheduleReminderService, allocationSyncService, appFeatures, position, budgetMonth, groupPosition, fillSchedule, settingsRepository)
    {
    }

    /// <summary>
    /// Computed from the current Label on every read, so it follows renames made through
    /// SaveLabelAsync.
    /// </summary>
    public override bool IsDeleteVisible => this.Label != EmergencyFundLabel;
}
