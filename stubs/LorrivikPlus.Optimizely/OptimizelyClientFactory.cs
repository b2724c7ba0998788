// Stand-in for LorrivikPlus.Optimizely's client factory (not served by the registry): written from
// this project's callers (005 Startup and App). It makes an in-memory OptimizelySDK client, whose
// flags are all off, so no experiment decides and the caller's callback is never called; there is
// no data document to download.
using OptimizelySDK;

namespace LorrivikPlus.Optimizely
{
    public class DecisionEvent
    {
        public string ExperimentId { get; init; }

        public string VariationId { get; init; }
    }

    public class OptimizelyClientFactory
    {
        public OptimizelyClientFactory(string sdkKey, HttpMessageHandler messageHandler)
        {
        }

        public IOptimizely Create(Action<DecisionEvent> onDecision) => new OptimizelySDK.Optimizely();

        /// <summary>
        /// The stand-in keeps no cached data document, so there is nothing to refresh.
        /// </summary>
        public Task RefreshDataDocumentCacheAsync() => Task.CompletedTask;
    }
}
