// Stand-in for LorrivikPlus.Optimizely's client factory (not served by the registry): written from
// this project's callers (005 Startup and App). It makes an in-memory OptimizelySDK client and
// hands each experiment decision to the caller's callback; there is no data document to download.
using OptimizelySDK;

namespace LorrivikPlus.Optimizely
{
    public class DecisionEvent
    {
        public string FlagKey { get; init; }

        public string ExperimentId { get; init; }

        public string VariationId { get; init; }
    }

    public class OptimizelyClientFactory
    {
        private readonly string sdkKey;
        private readonly HttpMessageHandler messageHandler;

        public OptimizelyClientFactory(string sdkKey, HttpMessageHandler messageHandler)
        {
            this.sdkKey = sdkKey;
            this.messageHandler = messageHandler;
        }

        public IOptimizely Create(Action<DecisionEvent> onDecision)
        {
            var client = new OptimizelySDK.Optimizely(sdkKey);
            client.ExperimentDecided += decision => onDecision?.Invoke(new DecisionEvent
            {
                FlagKey = decision.FlagKey,
                ExperimentId = decision.RuleKey,
                VariationId = decision.VariationKey
            });
            return client;
        }

        /// <summary>
        /// The stand-in keeps no cached data document, so there is nothing to refresh.
        /// </summary>
        public Task RefreshDataDocumentCacheAsync() => Task.CompletedTask;
    }
}
