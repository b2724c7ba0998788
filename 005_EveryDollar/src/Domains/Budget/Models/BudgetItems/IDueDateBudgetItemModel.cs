using System;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.Budget.Events;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Reminders are Due Dates
/// </summary>
public interface IDueDateBudgetItemModel : IBudgetItemModel
{
    event EventHandler<DueDateChangeEventArgs> DueDateChanged;

    /// <summary>
    /// Nullable: an item may have no due date at all.
    /// </summary>
    DateTime? DueDate { get; }

    /// <summary>
    /// Determines if the due date load from api is a recurring reminder (specifically for Debt Due Dates).
    /// </summary>
    bool IsRecurring { get; }

    bool IsReminding { get; }

    bool IsScheduledRemindersEnabled { get; }

    /// <summary>
    /// Determines if Recurring Reminders are enabled when the user updates a budget item.
    /// </summary>
    bool NotificationsEnabled { get; }

    /// <summary>
    /// Tells us if the user has allowed push notifications to set a local storage
    /// value for setting future local notifications
    /// </summary>
    bool HasPreviouslyAllowedPushNotifications { get; }


    /// <summary>
    /// A Task-typed property, not a method; reading it gives back a task to await.
    /// </summary>
    Task SetPreviouslyAllowedPushNotifications { get; }

    /// <summary>
    /// Updates due date without adjusting the next reminder day
    /// </summary>
    void UpdateRecurringDueDate(DateTime? newDueDate);

    /// <summary>
    /// Takes a non-null date; use DeleteDueDateAsync to clear the due date instead.
    /// </summary>
    Task SaveDueDateAsync(DateTime newDueDate, bool isRecurringMonthly, bool isReminding, CancellationToken cancellationToken);

    Task DeleteDueDateAsync(CancellationToken cancellationToken);
}
