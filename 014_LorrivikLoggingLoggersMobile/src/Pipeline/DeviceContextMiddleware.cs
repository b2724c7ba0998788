using Android.Content;
using Android.Telephony;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Loggers.Mobile.Pipeline;

/// <summary>
/// A middleware which injects device context information.
/// </summary>
internal class DeviceContextMiddleware
    : DelegatingLogMiddleware
{
    protected internal override void Handle(LogEntry log)
    {
        // Only analytics entries have Context, so any other entry type throws instead of passing
        // through.
        if (!(log is AnalyticsLogEntry logEntry))
        {
            throw new InvalidOperationException("Context middleware can only be used on analytics pipeline");
        }

        // Creates the context only when it is missing, keeping keys already set and overwriting
        // only "network" and "timezone".
        logEntry.Context ??= new();
        logEntry.Context["network"] = GetNetworkInformation();
        logEntry.Context["timezone"] = TimeZoneInfo.Local.DisplayName;

        base.Handle(log);
    }

    /// <summary>
    /// Each flag is a lowercase "true" or "false" string, and each is checked separately, so
    /// several can be true at once.
    /// </summary>
    private static Dictionary<string, object> GetNetworkInformation()
    {
        return new()
        {
            ["carrier"] = GetCarrier(),
            ["bluetooth"] = Connectivity.ConnectionProfiles.Contains(ConnectionProfile.Bluetooth).ToString().ToLower(),
            ["cellular"] = Connectivity.ConnectionProfiles.Contains(ConnectionProfile.Cellular).ToString().ToLower(),
            ["wifi"] = Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi).ToString().ToLower(),
        };
    }

    private static string GetCarrier()
    {
#if ANDROID
        TelephonyManager? telTelephonyManager = (TelephonyManager?)Platform.CurrentActivity?.GetSystemService(Context.TelephonyService);
        // When there is no current activity or no telephony service, the carrier is "unknown".
        return telTelephonyManager?.NetworkOperatorName
                ?? "unknown";
#else
        return "unknown";
#endif
    }
}
