// Stand-in for Microsoft.AppCenter.Analytics (not served by the registry): written from this
// project's callers (005 AppCenterLogger and AppCenterTransport). An event is kept in memory once
// AppCenter has been started with Analytics; before that it is dropped, as the service is off.
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        private static readonly List<(string Name, IDictionary<string, string> Properties)> events = new();

        public static IReadOnlyList<(string Name, IDictionary<string, string> Properties)> TrackedEvents
        {
            get { lock (events) return events.ToList(); }
        }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Analytics)))
            {
                return;
            }

            lock (events)
            {
                events.Add((name, properties == null ? null : new Dictionary<string, string>(properties)));
            }
        }
    }
}
