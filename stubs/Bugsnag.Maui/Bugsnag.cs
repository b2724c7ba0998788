// Stand-in for Bugsnag.Maui (not served by the registry): written from this project's callers
// (005 MauiProgram, Startup, SessionManagementUtility, BugsnagBreadcrumbTransport). Nothing is sent:
// the client keeps its configuration, feature flags, user, breadcrumbs and notified errors in memory.
using Microsoft.Extensions.DependencyInjection;

namespace Bugsnag.Maui
{
    public enum ReleaseStage
    {
        Development,
        Staging,
        Production
    }

    public class User
    {
        public string Id { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }
    }

    public class Breadcrumb
    {
        public string Message { get; init; }

        public IReadOnlyDictionary<string, object> Metadata { get; init; }

        public DateTimeOffset Timestamp { get; init; }
    }

    public interface IBugsnag
    {
        void AddFeatureFlag(string name, string variant = null);

        void ClearFeatureFlags();

        void SetUser(User user);

        void LeaveBreadcrumb(string message, Dictionary<string, object> metadata = null);

        void Notify(Exception exception);
    }

    public class BugsnagBuilder
    {
        public string ApiKey { get; private set; }

        public ReleaseStage ReleaseStage { get; private set; } = ReleaseStage.Production;

        public BugsnagBuilder WithApiKey(string apiKey)
        {
            ApiKey = apiKey;
            return this;
        }

        public BugsnagBuilder WithReleaseStage(ReleaseStage releaseStage)
        {
            ReleaseStage = releaseStage;
            return this;
        }
    }

    public class BugsnagClient : IBugsnag
    {
        private readonly object gate = new();
        private readonly Dictionary<string, string> featureFlags = new();
        private readonly List<Breadcrumb> breadcrumbs = new();
        private readonly List<Exception> notified = new();

        public string ApiKey { get; internal set; }

        public ReleaseStage ReleaseStage { get; internal set; } = ReleaseStage.Production;

        public User User { get; private set; }

        public IReadOnlyDictionary<string, string> FeatureFlags
        {
            get { lock (gate) return new Dictionary<string, string>(featureFlags); }
        }

        public IReadOnlyList<Breadcrumb> Breadcrumbs
        {
            get { lock (gate) return breadcrumbs.ToList(); }
        }

        public IReadOnlyList<Exception> NotifiedErrors
        {
            get { lock (gate) return notified.ToList(); }
        }

        public void AddFeatureFlag(string name, string variant = null)
        {
            lock (gate) featureFlags[name] = variant;
        }

        public void ClearFeatureFlags()
        {
            lock (gate) featureFlags.Clear();
        }

        public void SetUser(User user)
        {
            User = user;
        }

        public void LeaveBreadcrumb(string message, Dictionary<string, object> metadata = null)
        {
            var breadcrumb = new Breadcrumb
            {
                Message = message,
                Metadata = metadata == null ? null : new Dictionary<string, object>(metadata),
                Timestamp = DateTimeOffset.UtcNow
            };
            lock (gate) breadcrumbs.Add(breadcrumb);
        }

        public void Notify(Exception exception)
        {
            lock (gate) notified.Add(exception);
        }
    }

    public static class BugsnagMaui
    {
        /// <summary>
        /// The app's one client; UseBugsnag configures it and registers it as IBugsnag.
        /// </summary>
        public static IBugsnag Current { get; } = new BugsnagClient();
    }

    public static class BugsnagMauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseBugsnag(this MauiAppBuilder builder, Action<BugsnagBuilder> configure)
        {
            var options = new BugsnagBuilder();
            configure?.Invoke(options);

            var client = (BugsnagClient)BugsnagMaui.Current;
            client.ApiKey = options.ApiKey;
            client.ReleaseStage = options.ReleaseStage;

            builder.Services.AddSingleton<IBugsnag>(client);
            return builder;
        }
    }
}
