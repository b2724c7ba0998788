using EveryDollar.Common;

namespace EveryDollar.Shared.Services;

/// <summary>
/// Holds the app icon's badge number; MAUI has no cross-platform badge API, so the platform host
/// shows it.
/// </summary>
public class DeviceNotifications : IDeviceNotifications
{
    public int BadgeNumber { get; private set; }

    public void SetBadgeNumber(int number) => BadgeNumber = number;
}
