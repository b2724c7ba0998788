// Stand-in for the AppsFlyer Android SDK binding (Com.Appsflyer; not served by the registry),
// written from this project's caller (005 AppsFlyerService). Nothing is sent: it keeps the dev key,
// listener, customer user id and logged events in memory and gives this install one AppsFlyer id.
// No attribution server answers, so the conversion listener is kept but never called.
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
        private readonly List<(string EventName, IDictionary<string, Java.Lang.Object> EventValues)> loggedEvents = new();
        private readonly string appsFlyerUid = $"{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}-{Random.Shared.NextInt64(1_000_000_000_000_000_000, long.MaxValue)}";

        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        public string DevKey { get; private set; }

        public IAppsFlyerConversionListener ConversionListener { get; private set; }

        public string CustomerUserId { get; private set; }

        public bool IsStarted { get; private set; }

        public bool IsDebugLog { get; private set; }

        public IReadOnlyList<(string EventName, IDictionary<string, Java.Lang.Object> EventValues)> LoggedEvents
        {
            get { lock (loggedEvents) return loggedEvents.ToList(); }
        }

        public AppsFlyerLib Init(string devKey, IAppsFlyerConversionListener conversionListener, Context context)
        {
            DevKey = devKey;
            ConversionListener = conversionListener;
            return this;
        }

        public void SetCustomerUserId(string customerUserId)
        {
            CustomerUserId = customerUserId;
        }

        public void Start(Context context)
        {
            IsStarted = true;
        }

        public string GetAppsFlyerUID(Context context) => appsFlyerUid;

        public void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            lock (loggedEvents)
            {
                loggedEvents.Add((eventName, eventValues));
            }
        }

        public void SetDebugLog(bool shouldEnable)
        {
            IsDebugLog = shouldEnable;
        }
    }
}
