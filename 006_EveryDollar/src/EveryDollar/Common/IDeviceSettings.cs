using System.Threading.Tasks;

namespace EveryDollar.Common;

/// <summary>
/// Reads the platform's notification permission for this app.
/// </summary>
public interface IDeviceSettings
{
    /// <summary>
    /// Returns true if push notifications are allowed on this device for
    /// this application.
    /// </summary>
    Task<bool> NotificationsEnabledAsync();
}
