/*
 * A sinking-fund item whose delete action is always hidden and which carries the goal's date as
 * TargetDate, read once from the contract during construction.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Budget Item a user cannot delete, with separate target date field instead of using the due date field.
/// </summary>
public sealed class GoalBudgetItemModel : SinkingFundBudgetItemModel, IGoalBudgetItemModel
{
    public GoalBudgetItemModel(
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
        // The contract must carry a non-null Goal; the value is fixed for the instance because the
        // property has no setter.
        this.TargetDate = budgetItem.Goal.Date;
    }

    public DateTime TargetDate { get; }

    /// <summary>
    /// Always false, unlike the emergency fund, which depends on its label.
    /// </summary>
    public override bool IsDeleteVisible => false;
}
