/*
 * Defines due-date reminders for budget items, found either by budget id and item label or by a
 * reminder key string. It also has hooks for item deletion, budget cloning and budget reset, so
 * stored reminders can follow those changes.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Services.DueDates;

public interface IScheduleReminderService
{
    IReadOnlyCollection<IBudgetModel> Budgets { get; set; }
    /// <summary>
    /// The due date is nullable, and what a null date does is up to the implementation.
    /// </summary>
    Task ScheduleAndSaveReminderAsync(DateTime? dueDate, string budgetId, string label, bool isRecurring);
    bool GetReminderStatus(string budgetId, string budgetItemLabel);
    Task ClearAllNotificationsAsync(string label);
    Task ClearNotificationForBudgetAsync(string budgetId, string label);
    ScheduledReminder GetScheduledReminder(string reminderKey);
    Task SetScheduledReminder(ScheduledReminder scheduledReminder, string scheduledReminderKey);
    /// <summary>
    /// Cancels by both the numeric notification id and the string key under which
    /// SetScheduledReminder stored the reminder.
    /// </summary>
    void CancelScheduledReminder(int scheduledReminderId, string scheduledReminderKey);
    Task BudgetItemDeletedAsync(IBudgetItemModel budgetItem);
    Task BudgetClonedAsync(IEnumerable<IBudgetGroupItemModel> budgetItems);
    Task BudgetResetAsync(IBudgetModel budget);
}
