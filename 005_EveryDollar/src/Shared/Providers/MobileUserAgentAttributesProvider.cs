/*
 * Builds a fixed set of user-agent attributes from the running device once, at construction, and
 * returns that same object on every call.
 */
using Lorrivik.Common.ApiClient.Core;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;

namespace EveryDollar.Shared.Providers;

public class MobileUserAgentAttributesProvider : IUserAgentAttributesProvider
{
    private readonly UserAgentAttributes attributes;

    public MobileUserAgentAttributesProvider(string clientName)
    {
        // Just in case this is not running on a phone or simulator.
        if (DeviceInfo.Platform == DevicePlatform.Unknown)
        {
            // When the platform is unknown, the attributes stay at their defaults and the null
            // check on clientName below is skipped.
            attributes = new();
            return;
        }

        attributes = new UserAgentAttributes
                     {
                       Channel = DeviceInfo.Platform == DevicePlatform.iOS ? "native/ios" : "native/android",
                       Os = DeviceInfo.Platform.ToString(),
                       OsVersion = DeviceInfo.VersionString,
                       ClientVersion = VersionTracking.CurrentVersion,
                       Client = clientName ?? throw new ArgumentNullException(nameof(clientName)),
                       Device = $"{DeviceInfo.Manufacturer} {DeviceInfo.Model}"
                     };
    }

    public UserAgentAttributes GetAttributes() => attributes;
}
