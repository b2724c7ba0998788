// Stand-in for Microsoft.AppCenter.Crashes (not served by the registry): written from this
// project's caller (005 AppCenterLogger). An error is kept in memory once AppCenter has been
// started with Crashes; before that it is dropped, as the service is off.
namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        private static readonly List<(Exception Error, IDictionary<string, string> Properties)> errors = new();

        public static IReadOnlyList<(Exception Error, IDictionary<string, string> Properties)> TrackedErrors
        {
            get { lock (errors) return errors.ToList(); }
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Crashes)))
            {
                return;
            }

            lock (errors)
            {
                errors.Add((exception, properties == null ? null : new Dictionary<string, string>(properties)));
            }
        }
    }
}
