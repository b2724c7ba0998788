// Stand-in for the AppsFlyer Android SDK binding (Com.Appsflyer; not served by the registry),
// written from this project's caller (005 AppsFlyerService). No attribution server is reachable, so
// nothing is sent and the conversion listener is never called; this install gets one AppsFlyer id.
using Android.Content;

namespace Com.Appsflyer
{
    public interface IAppsFlyerConversionListener
    {
        void OnAppOpenAttribution(IDictionary<string, string> parameters);

        void OnAttributionFailure(string error);

        void OnConversionDataFail(string error);

        void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> conversionInfo);
    }

    public class AppsFlyerLib
    {
        private readonly string appsFlyerUid = $"{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}-{Random.Shared.NextInt64(1_000_000_000_000_000_000, long.MaxValue)}";

        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        public AppsFlyerLib Init(string devKey, IAppsFlyerConversionListener conversionListener, Context context) => this;

        public void SetCustomerUserId(string customerUserId)
        {
        }

        public void Start(Context context)
        {
        }

        public string GetAppsFlyerUID(Context context) => appsFlyerUid;

        public void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
        }

        public void SetDebugLog(bool shouldEnable)
        {
        }
    }
}
