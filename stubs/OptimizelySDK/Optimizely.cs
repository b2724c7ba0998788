// Stand-in for OptimizelySDK (not served by the registry): written from this project's callers
// (005 Startup, through LorrivikPlus.Optimizely). No datafile is fetched: a flag is what a caller
// set with SetFlag, and off otherwise. Tracked events are kept in memory.
namespace OptimizelySDK
{
    public interface IOptimizely
    {
        OptimizelyDecision Decide(string flagKey, string userId, IDictionary<string, object> userAttributes);

        void Track(string eventKey, string userId, IDictionary<string, object> userAttributes, IDictionary<string, object> eventTags);
    }

    /// <summary>
    /// A flag decision. RuleKey and VariationKey are set when the flag is decided by an experiment.
    /// </summary>
    public class OptimizelyDecision
    {
        public string FlagKey { get; init; }

        public bool Enabled { get; init; }

        public string RuleKey { get; init; }

        public string VariationKey { get; init; }

        public string UserId { get; init; }
    }

    public class TrackedEvent
    {
        public string EventKey { get; init; }

        public string UserId { get; init; }

        public IDictionary<string, object> UserAttributes { get; init; }

        public IDictionary<string, object> EventTags { get; init; }
    }

    public class Optimizely : IOptimizely
    {
        private readonly Dictionary<string, (bool Enabled, string RuleKey, string VariationKey)> flags = new();
        private readonly List<TrackedEvent> trackedEvents = new();

        public Optimizely(string sdkKey)
        {
            SdkKey = sdkKey;
        }

        public string SdkKey { get; }

        /// <summary>
        /// Raised for each decision that an experiment made (a flag set with a rule key).
        /// </summary>
        public event Action<OptimizelyDecision> ExperimentDecided;

        public IReadOnlyList<TrackedEvent> TrackedEvents => trackedEvents;

        /// <summary>
        /// Sets how a flag is decided; a rule key and variation key make it an experiment decision.
        /// </summary>
        public void SetFlag(string flagKey, bool enabled, string ruleKey = null, string variationKey = null)
        {
            lock (flags)
            {
                flags[flagKey] = (enabled, ruleKey, variationKey);
            }
        }

        public OptimizelyDecision Decide(string flagKey, string userId, IDictionary<string, object> userAttributes)
        {
            (bool Enabled, string RuleKey, string VariationKey) flag;
            lock (flags)
            {
                flags.TryGetValue(flagKey, out flag);
            }

            var decision = new OptimizelyDecision
            {
                FlagKey = flagKey,
                Enabled = flag.Enabled,
                RuleKey = flag.RuleKey,
                VariationKey = flag.VariationKey,
                UserId = userId
            };

            if (decision.RuleKey != null)
            {
                ExperimentDecided?.Invoke(decision);
            }

            return decision;
        }

        public void Track(string eventKey, string userId, IDictionary<string, object> userAttributes, IDictionary<string, object> eventTags)
        {
            lock (trackedEvents)
            {
                trackedEvents.Add(new TrackedEvent { EventKey = eventKey, UserId = userId, UserAttributes = userAttributes, EventTags = eventTags });
            }
        }
    }
}
