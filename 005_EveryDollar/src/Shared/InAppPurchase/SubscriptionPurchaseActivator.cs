/*
 * Turns a completed Apple or Google store purchase into a user subscription by sending a
 * CreateSubscriptionRequest through the injected subscription client and reporting the outcome as
 * a bool. Both platform methods build their own request fields, await the same client call with no
 * cancellation, and turn any thrown exception into false.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Shared.InAppPurchase.Models;
using EveryDollar.Shared.InAppPurchase.Remote;
using Lorrivik.Mobile.InAppPurchase;

namespace EveryDollar.Shared.InAppPurchase
{
    public class SubscriptionPurchaseActivator : IPurchaseActivator
    {
        private readonly ISubscriptionClient _subscriptionClient;

        public SubscriptionPurchaseActivator(ISubscriptionClient subscriptionClient)
        {
            _subscriptionClient = subscriptionClient;
        }

        public async Task<bool> ActivateApplePurchaseAsync(string subscriptionId,
            string receipt,
            string productId,
            string transactionId)
        {
            // Only the subscription id and receipt go into the Apple request; productId and
            // transactionId are accepted but not sent.
            var request = new CreateSubscriptionRequest
            {
                SubscriptionId = subscriptionId,
                Receipt = receipt
            };

            try
            {
                var response = await _subscriptionClient.CreateUserSubscriptionAsync(request, CancellationToken.None);
                // The result is the response's IsSuccessful flag, so a call that completes with a
                // failing status still returns false.
                return response.IsSuccessful;
            }
            catch
            {
                return false;
            }
        }

        public async Task<bool> ActivateGooglePurchaseAsync(
            string subscriptionId,
            string orderId,
            string productId,
            string purchaseToken)
        {
            // The Google request carries the product id, the purchase token and a fixed package
            // name instead of a receipt; orderId is not sent.
            var request = new CreateSubscriptionRequest
            {
                SubscriptionId = subscriptionId,
                ProductId = productId,
                PurchaseToken = purchaseToken,
                PackageName = "com.everydollar.android"
            };

            // Every exception from the call, network failures included, is swallowed here and
            // reported as false.
            try
            {
                var response = await _subscriptionClient.CreateUserSubscriptionAsync(request, CancellationToken.None);
                return response.IsSuccessful;
            }
            catch
            {
                return false;
            }
        }
    }
}
