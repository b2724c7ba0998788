/*
 * Declares the subscription operations: listing offers for a provider and product, checking
 * whether a user may buy a subscription, and creating a user subscription from an Apple receipt or
 * a Google purchase token. Every call returns a SubscriptionResult instead of the raw response,
 * and each takes an optional correlation vector and cancellation token.
 */
using Microsoft.CorrelationVector;
using Lorrivik.Subscription.Client.Contracts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Subscription.Client
{
    public interface ISubscriptionClient
    {
        Task<SubscriptionResult<IEnumerable<SubscriptionDefinition>>> GetSubscriptionsAsync(
            Provider provider,
            Product product,
            CorrelationVector cV = null,
            CancellationToken cancellationToken = default);

        Task<SubscriptionResult<PurchaseEligibility>> GetPurchaseEligibilityAsync(
            string subscriptionId,
            string userId,
            CorrelationVector cV = null,
            CancellationToken cancellationToken = default);

        Task<SubscriptionResult<UserSubscription>> CreateAppleSubscriptionAsync(
            string userId,
            string subscriptionId,
            string receipt,
            CorrelationVector cV = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The Google call needs productId, purchaseToken and packageName, where the Apple call
        /// needs only a receipt.
        /// </summary>
        Task<SubscriptionResult<UserSubscription>> CreateGoogleSubscriptionAsync(
            string userId,
            string subscriptionId,
            string productId,
            string purchaseToken,
            string packageName,
            CorrelationVector cV = null,
            CancellationToken cancellationToken = default);
    }
}
