namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// Keeps the local notifications that are scheduled, by id; MAUI has no cross-platform local
/// notification API, so the platform host delivers them.
/// </summary>
public class ScheduleNotifications : IScheduleNotifications
{
    public Dictionary<int, (DateTime ScheduledTime, string Message)> Scheduled { get; } = new();
    public Dictionary<int, ScheduledReminder> Reminders { get; } = new();

    public void Schedule(DateTime scheduledTime, string message, int notificationId) =>
        Scheduled[notificationId] = (scheduledTime, message);

    public void CancelNotification(int notificationId)
    {
        Scheduled.Remove(notificationId);
        Reminders.Remove(notificationId);
    }

    public void ScheduleReminder(ScheduledReminder scheduledReminder) =>
        Reminders[scheduledReminder.Id] = scheduledReminder;
}
