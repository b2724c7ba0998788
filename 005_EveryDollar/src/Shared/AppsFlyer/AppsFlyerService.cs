/*
 * Wraps the Android AppsFlyer SDK behind a static Instance that exists only after Init has run.
 * Init stores the context, initialises the SDK with a conversion listener and starts tracking.
 * Later calls use the stored context to read the AppsFlyer ID, send events or toggle debug
 * logging. When the SDK delivers conversion data for a first launch, the listener reads the
 * campaign fields and tracks an InstallAttributed event.
 */
using Android.Runtime;
using Android.Content;
using Com.Appsflyer;
using EveryDollar.Shared.Providers;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Shared.AppsFlyer;

public class AppsFlyerService
{
    private readonly Context context;

    private AppsFlyerService(Context context)
    {
        this.context = context;
    }

    private const string DevKey = "YOUR_APPSFLYER_DEV_KEY";
    private const string AppId = "YOUR_APP_ID";

    // Attribution Keys
    private const string CampaignSourceKey = "media_source";
    private const string CampaignNameKey = "campaign";
    private const string CampaignAdGroupKey = "adgroup";

    // Confirmation Keys
    private const string InstallAttributedSource = "AppsFlyer";

    private const string IsFirstLaunchKey = "is_first_launch";
    private const string InstallStatusKey = "af_status";
    private const string IsRetargeting = "is_retargeting";

    public static void Init(Context context)
    {
        // Instance is assigned before the SDK starts, so Start and any listener callbacks can
        // reach it.
        Instance = new AppsFlyerService(context);

        AppsFlyerLib.Instance.Init(DevKey, new AppsFlyerConversionListener(), context);

        Instance.Start();
    }

    public static AppsFlyerService Instance { get; private set; }

    public void Start()
    {
        // The anonymous ID is set as the customer user ID before Start, so the SDK has it when
        // tracking begins.
        AppsFlyerLib.Instance.SetCustomerUserId(AnonymousIdProvider.Instance.GetAnonymousId());
        AppsFlyerLib.Instance.Start(context);
    }

    public string GetAppsFlyerId()
    {
        return AppsFlyerLib.Instance.GetAppsFlyerUID(context);
    }

    public void LogEvent(string eventName)
    {
        this.LogEvent(eventName, null);
    }

    public void LogEvent(string eventName, Dictionary<string, string> eventValues)
    {
        // The SDK takes a map of Java objects, so each string value is wrapped as a
        // Java.Lang.String. A null dictionary stays null, which is what the one-argument overload
        // sends.
        AppsFlyerLib.Instance.LogEvent(context, eventName, eventValues?.ToDictionary(
            pair => pair.Key,
            pair => (Java.Lang.Object) new Java.Lang.String(pair.Value)
        ));
    }

    public void SetIsDebug(bool isDebug)
    {
        AppsFlyerLib.Instance.SetDebugLog(isDebug);
    }

    private class AppsFlyerConversionListener : Java.Lang.Object, IAppsFlyerConversionListener
    {
        public void OnAppOpenAttribution(IDictionary<string, string> parameters)
        {
            // This method isn't used, but is required to satisfy the interface.
        }

        public void OnAttributionFailure(string error)
        {
            // This method isn't used, but is required to satisfy the interface.
        }

        public void OnConversionDataFail(string error)
        {
        }

        public void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> conversionInfo)
        {
            if (conversionInfo == null)
            {
                return;
            }

            static string GetStringValue(string key, IDictionary<string, Java.Lang.Object> conversionInfo)
            {
                if (conversionInfo.TryGetValue(key, out var value))
                {
                    // A missing key or a null value both yield an empty string, so the event's
                    // fields are never null.
                    return value?.ToString() ?? string.Empty;
                }

                return string.Empty;
            };

            // Returns true only when the value is present and is a Java Boolean holding true;
            // anything else, including an exception, gives false.
            static bool GetBoolValue(string key, IDictionary<string, Java.Lang.Object> conversionInfo)
            {
                try
                {
                    if (conversionInfo.TryGetValue(key, out var value))
                    {
                        if (value is Java.Lang.Boolean booleanValue)
                        {
                            return booleanValue.BooleanValue();
                        }
                    }

                    return false;
                }
                catch
                {
                    return false;
                }
            };

            // The install event is tracked only when is_first_launch is present, is a Java
            // Boolean, and is true; other shapes or false do nothing.
            if (conversionInfo.TryGetValue(AppsFlyerService.IsFirstLaunchKey, out var isFirstLaunch))
            {
                if (isFirstLaunch is Java.Lang.Boolean isFirstLaunchBool)
                {
                    if (isFirstLaunchBool.BooleanValue())
                    {
                        new InstallAttributed
                        {
                            Provider = InstallAttributedSource,
                            CampaignSource = GetStringValue(AppsFlyerService.CampaignSourceKey, conversionInfo),
                            CampaignName = GetStringValue(AppsFlyerService.CampaignNameKey, conversionInfo),
                            CampaignAdGroup = GetStringValue(AppsFlyerService.CampaignAdGroupKey, conversionInfo),
                            InstallType = GetStringValue(AppsFlyerService.InstallStatusKey, conversionInfo),
                            IsRetargeting = GetBoolValue(AppsFlyerService.IsRetargeting, conversionInfo)
                        }.Track();
                    }
                }
            }
        }
    }
}
