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
        private readonly IOptimizely optimizely;
        private readonly Func<string> userIdProvider;
        private readonly Func<Dictionary<string, object>> attributesProvider;

        public OptimizelyService(IOptimizely optimizely, Func<string> userIdProvider, Func<Dictionary<string, object>> attributesProvider)
        {
            this.optimizely = optimizely;
            this.userIdProvider = userIdProvider;
            this.attributesProvider = attributesProvider;
        }

        public bool IsFeatureFlagEnabled(string flagKey)
        {
            return optimizely.Decide(flagKey, userIdProvider(), attributesProvider()).Enabled;
        }

        public void TrackEvent(string eventKey, Dictionary<string, object> eventTags)
        {
            optimizely.Track(eventKey, userIdProvider(), attributesProvider(), eventTags);
        }
    }
}
