// Stand-in for Microsoft.AppCenter (not served by the registry): written from this project's
// callers (005 App and AppCenterLogger). Nothing is sent: it records the app secret, the services
// started and the user id.
namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly HashSet<Type> startedServices = new();

        public static string AppSecret { get; private set; }

        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            lock (startedServices)
            {
                AppSecret = appSecret;
                startedServices.UnionWith(services);
            }
        }

        public static bool IsStarted(Type service)
        {
            lock (startedServices)
            {
                return startedServices.Contains(service);
            }
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }
    }
}
