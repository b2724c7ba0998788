using EveryDollar.Common;

namespace EveryDollar.Shared.Services;

/// <summary>
/// Notifications count as enabled when the app holds the permission to post them. Without a
/// platform permission check (plain net10.0), the host reports that permission here, before the
/// app starts; it is static because the app's services, this one among them, are rebuilt.
/// </summary>
public class DeviceSettings : IDeviceSettings
{
    public static bool NotificationsAllowed { get; set; }

    public async Task<bool> NotificationsEnabledAsync()
    {
#if ANDROID
        return await Permissions.CheckStatusAsync<Permissions.PostNotifications>() == PermissionStatus.Granted;
#else
        return NotificationsAllowed;
#endif
    }
}
