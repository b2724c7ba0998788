// Stand-in for Microsoft.AppCenter.Crashes (not served by the registry): written from this
// project's caller (005 AppCenterLogger). No App Center service is reachable, so an error is not sent.
namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
        }
    }
}
