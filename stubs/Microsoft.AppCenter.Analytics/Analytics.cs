// Stand-in for Microsoft.AppCenter.Analytics (not served by the registry): written from this
// project's callers (005 AppCenterLogger and AppCenterTransport). No App Center service is
// reachable, so an event is not sent.
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }
    }
}
