/*
 * Schedules notifications by time, message and integer id, cancels them by that same id, and
 * schedules ScheduledReminder objects.
 */
namespace EveryDollar.Domains.Budget.Services.DueDates;

public interface IScheduleNotifications
{
    void Schedule(DateTime scheduledTime, string message, int notificationId);

    void CancelNotification(int notificationId);

    void ScheduleReminder(ScheduledReminder scheduledReminder);
}
