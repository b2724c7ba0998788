// Stand-in for Bugsnag.Maui (not served by the registry): written from this project's callers
// (005 MauiProgram, Startup, SessionManagementUtility, BugsnagBreadcrumbTransport). No Bugsnag
// server is reachable, so feature flags, user and breadcrumbs are not sent.
using Microsoft.Extensions.DependencyInjection;

namespace Bugsnag.Maui
{
    public enum ReleaseStage
    {
        Production
    }

    public class User
    {
    }

    public interface IBugsnag
    {
        void AddFeatureFlag(string name, string variant = null);

        void ClearFeatureFlags();

        void SetUser(User user);

        void LeaveBreadcrumb(string message, Dictionary<string, object> metadata = null);
    }

    public class BugsnagBuilder
    {
        public BugsnagBuilder WithApiKey(string apiKey) => this;

        public BugsnagBuilder WithReleaseStage(ReleaseStage releaseStage) => this;
    }

    public class BugsnagClient : IBugsnag
    {
        public void AddFeatureFlag(string name, string variant = null)
        {
        }

        public void ClearFeatureFlags()
        {
        }

        public void SetUser(User user)
        {
        }

        public void LeaveBreadcrumb(string message, Dictionary<string, object> metadata = null)
        {
        }
    }

    public static class BugsnagMaui
    {
        /// <summary>
        /// The app's one client; UseBugsnag registers it as IBugsnag.
        /// </summary>
        public static IBugsnag Current { get; } = new BugsnagClient();
    }

    public static class BugsnagMauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseBugsnag(this MauiAppBuilder builder, Action<BugsnagBuilder> configure)
        {
            configure?.Invoke(new BugsnagBuilder());
            builder.Services.AddSingleton(BugsnagMaui.Current);
            return builder;
        }
    }
}
