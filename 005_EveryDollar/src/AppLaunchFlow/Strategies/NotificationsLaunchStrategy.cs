/*
 * A launch step for iOS only that opens the notification primer page. It is active only if the
 * primer was never shown, push notifications were never allowed, and notifications are not enabled
 * in settings. It never ends the flow.
 */
using EveryDollar.Common;
using EveryDollar.Loading.Strategies;
using Microsoft.Maui.Devices;

namespace EveryDollar.AppLaunchFlow.Strategies
{
    public class NotificationsLaunchStrategy : INotificationsLaunchStrategy
    {
        private readonly ISettingsRepository settingsRepository;

        public NotificationsLaunchStrategy(ISettingsRepository settingsRepository)
        {
            this.settingsRepository = settingsRepository;
        }

        public bool IsTerminal => false;

        public bool DetermineActive()
        {
            if (DeviceInfo.Platform != DevicePlatform.iOS)
            {
                return false;
            }

            // If any one of these three settings is true, the step is inactive.
            return !this.settingsRepository.HasPreviouslyShownNotificationPrimer() &&
                !this.settingsRepository.HasPreviouslyAllowedPushNotifications() &&
                !this.settingsRepository.NotificationsEnabled;
        }

        public async Task ExecuteAsync()
        {
            await Shell.Current.GoToAsync("NotificationPrimerPage");
        }
    }
}
