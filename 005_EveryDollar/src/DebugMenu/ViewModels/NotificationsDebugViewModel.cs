/*
 * Schedules and cancels one test notification through the injected scheduler, using a fixed id so
 * both calls address the same notification.
 */
using System;
using System.Threading.Tasks;
using EveryDollar.Domains.Budget.Services.DueDates;

namespace EveryDollar.DebugMenu.ViewModels
{
    public class NotificationsDebugViewModel
    {
        private readonly IScheduleNotifications _scheduleNotificationsService;
        /// <summary>
        /// Sharing this id lets CancelNotification reach the notification that ScheduleNotification
        /// created, and scheduling twice reuses it too.
        /// </summary>
        private const int NotificationId = 100;

        public NotificationsDebugViewModel(IScheduleNotifications scheduleNotificationsService)
        {
            _scheduleNotificationsService = scheduleNotificationsService;
        }

        public async Task ScheduleNotification()
        {
            await Task.CompletedTask;
            // Fires 30 seconds after the local current time.
            _scheduleNotificationsService.Schedule(DateTime.Now.Add(new TimeSpan(0, 0, 30)), "Congratulations", NotificationId);
        }

        public async Task CancelNotification()
        {
            await Task.CompletedTask;
            _scheduleNotificationsService.CancelNotification(NotificationId);
        }
    }
}
