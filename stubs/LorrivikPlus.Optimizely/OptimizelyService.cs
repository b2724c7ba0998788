// Stand-in for LorrivikPlus.Optimizely's service (not served by the registry): written from this
// project's callers (006 AppFeatures, 005 UpgradeSuccessPage and Startup). Every call asks the
// client with the current user id and attributes, read through the caller's delegates.
using OptimizelySDK;

namespace LorrivikPlus.Optimizely
{
    public interface IOptimizelyService
    {
        bool IsFeatureFlagEnabled(string flagKey);

        void TrackEvent(string eventKey, Dictionary<string, object> eventTags);
    }

    public class OptimizelyService : IOptimizelyService
    {
        private readonly Func<string> userIdProvider;
        private readonly Func<Dictionary<string, object>> attributesProvider;

        public OptimizelyService(IOptimizely optimizely, Func<string> userIdProvider, Func<Dictionary<string, object>> attributesProvider)
        {
            Client = optimizely;
            this.userIdProvider = userIdProvider;
            this.attributesProvider = attributesProvider;
        }

        public IOptimizely Client { get; }

        public bool IsFeatureFlagEnabled(string flagKey)
        {
            return Client.Decide(flagKey, userIdProvider(), attributesProvider()).Enabled;
        }

        public void TrackEvent(string eventKey, Dictionary<string, object> eventTags)
        {
            Client.Track(eventKey, userIdProvider(), attributesProvider(), eventTags);
        }
    }

    /// <summary>
    /// Clicks recorded for experiments, kept in memory in the order they came.
    /// </summary>
    public static class OptimizelyAnalytics
    {
        private static readonly List<string> clicks = new();

        public static IReadOnlyList<string> Clicks => clicks;

        public static void RecordClick(string name)
        {
            lock (clicks)
            {
                clicks.Add(name);
            }
        }
    }
}

// Namespaces the project imports without using a type from them.
namespace LorrivikPlus.Optimizely.Configuration { }
namespace LorrivikPlus.Optimizely.Enums { }
namespace LorrivikPlus.Optimizely.Interfaces { }
namespace LorrivikPlus.Optimizely.Services { }
namespace LorrivikPlus.Optimizely.Features { }
