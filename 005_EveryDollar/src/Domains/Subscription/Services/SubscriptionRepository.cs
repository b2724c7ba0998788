/*
 * Asks the subscription client whether a product is eligible for a free trial and wraps the answer
 * in a RepositoryResult. The product ID is copied into a TrialEligibilityRequest together with the
 * subscription ID, purchase token and receipt, any of which may be null. A successful response
 * yields its status code and Eligible flag; an unsuccessful one yields a failure with its status
 * and error text.
 */
using EveryDollar.Common;
using EveryDollar.Shared.InAppPurchase.Models;
using EveryDollar.Shared.InAppPurchase.Remote;

namespace EveryDollar.Domains.Subscription.Services
{
    public class SubscriptionRepository : ISubscriptionRepository
    {
        private readonly ISubscriptionClient _subscriptionClient;
        
        public SubscriptionRepository(ISubscriptionClient client)
        {
            _subscriptionClient = client;
        }
        
        public async Task<RepositoryResult<bool>> GetTrialEligibilityAsync(string productId, string? subscriptionId,
            string? googlePurchaseToken, string? appleReceipt, CancellationToken cancellationToken)
        {
            var eligibilityRequest = new TrialEligibilityRequest()
            {
                ProductId = productId,
                SubscriptionId = subscriptionId,
                GooblePurchaseToken = googlePurchaseToken,
                AppleCepeipt = appleReceipt
            };
            
            try
            {
                var response = await _subscriptionClient.GetTrialEligibilityAsync(eligibilityRequest, cancellationToken);
            
                if (response.IsSuccessful)
                {
                    return new RepositoryResult<bool>((int)response.StatusCode, response.Content.Eligible);
                }

                return RepositoryResult<bool>.Failure((int)response.StatusCode, response.Error);
            }
            catch (Exception e)
            {   
                // Any exception, cancellation included, becomes a failure with status 0 instead of
                // propagating, so callers must check the result rather than catch. Here 0 means
                // the call threw before any status was available.
                return RepositoryResult<bool>.Failure(0, e.ToString());
            }
        }
    }
}
