/*
 * Opens a companion app through its URL scheme and falls back to the app's store listing. Both the
 * scheme and the store URL are chosen from the current device platform.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.Navigation;

public class ExternalAppDeepLinkService : IExternalAppDeepLinkService
{
    /// <summary>
    /// Every platform other than Android receives the Apple store URL, and the two properties below
    /// follow the same rule.
    /// </summary>
    public string BabyStepsStoreUrl => DeviceInfo.Current.Platform == DevicePlatform.Android
        ? "https://play.google.com/store/apps/details?id=com.weldarex.babysteps&hl=en_US"
        : "https://apps.apple.com/us/app/the-baby-steps/id1465955588";

    public string LorrivikPlusAppUrl => DeviceInfo.Current.Platform == DevicePlatform.Android
        ? "com.weldarex.ramseypluslearnapp://"
        : "ramseyplus://"; 

    public string LorrivikPlusStoreUrl => DeviceInfo.Current.Platform == DevicePlatform.Android
        ? "https://play.google.com/store/apps/details?id=com.weldarex.ramseypluslearnapp"
        : "https://apps.apple.com/us/app/financialpeace-the-money-plan/id1504138970";

    public async Task LaunchApp(string appUrl, string storeUrl)
    {
        // The launch runs on the main thread. TryOpenAsync returns false when no installed app
        // handles the scheme, and only then is the store URL opened. Exceptions from either call
        // are logged and not rethrown, so the returned task completes normally.
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            try
            {
                bool appWasOpened = await Launcher.TryOpenAsync(appUrl);
                if(!appWasOpened)
                {
                    await Launcher.OpenAsync(storeUrl);
                }
            }
            catch (Exception e)
            {
                e.LogException();
            }
        });
    }
}
