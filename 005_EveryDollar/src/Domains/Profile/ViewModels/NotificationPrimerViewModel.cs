using EveryDollar.Common;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The notification primer: records that it was shown and whether the user allowed notifications.
/// </summary>
public class NotificationPrimerViewModel
{
    private readonly ISettingsRepository settingsRepository;

    public NotificationPrimerViewModel(ISettingsRepository settingsRepository)
        => this.settingsRepository = settingsRepository;

    public Task SetPreviouslyShownNotificationPrimer(bool value = true) => settingsRepository.SetPreviouslyShownNotificationPrimer(value);

    public Task SetPreviouslyAllowedPushNotifications(bool value = true) => settingsRepository.SetPreviouslyAllowedPushNotifications(value);
}
