using Android.OS;
using EveryDollar.Common;

namespace EveryDollar.Shared.Handlers.Helpers;

public static class DevicePlatformHelper
{
    /// <summary>
    /// On this platform the result is always Android.
    /// </summary>
    public static UserPlatformType DetermineDevice()
    {
        return UserPlatformType.Android;
    }
}
