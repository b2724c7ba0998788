// Stand-in for Microsoft.AppCenter (not served by the registry): written from this project's
// callers (005 App and AppCenterLogger). No App Center service is reachable, so nothing is sent.
namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }

        public static void SetUserId(string userId)
        {
        }
    }
}
