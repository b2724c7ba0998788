// Stand-in for OptimizelySDK (not served by the registry): written from this project's callers
// (005 Startup, through LorrivikPlus.Optimizely). No datafile is fetched, so every flag is off, and
// no events endpoint is reachable, so a tracked event goes nowhere.
namespace OptimizelySDK
{
    public interface IOptimizely
    {
        OptimizelyDecision Decide(string flagKey, string userId, IDictionary<string, object> userAttributes);

        void Track(string eventKey, string userId, IDictionary<string, object> userAttributes, IDictionary<string, object> eventTags);
    }

    public class OptimizelyDecision
    {
        public bool Enabled { get; init; }
    }

    public class Optimizely : IOptimizely
    {
        public OptimizelyDecision Decide(string flagKey, string userId, IDictionary<string, object> userAttributes) => new();

        public void Track(string eventKey, string userId, IDictionary<string, object> userAttributes, IDictionary<string, object> eventTags)
        {
        }
    }
}
