/*
 * Checks the billing purchaser against a test store: the purchaser buys through the current
 * billing plugin, hands a paid purchase to an activator, then finalizes it with the store. A
 * recording activator captures each activation call as one string, and a store double answers
 * every purchase as paid, so the assertions can compare exact values.
 */
using Lorrivik.Mobile.InAppPurchase;
using Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin;
using Plugin.InAppBilling;

namespace Sdk.Tests;

/// <summary>
/// The purchase flow of 017 over the billing plugin, as the app builds it (InAppBillingPurchaser
/// over the wrapper of CrossInAppBilling.Current).
/// </summary>
public class InAppPurchaseTests
{
    [Fact]
    public async Task UnpaidPurchaseIsRefusedAndNothingIsActivated()
    {
        var activator = new RecordingActivator();
        var purchaser = new InAppBillingPurchaser(activator);

        // No paid store is installed here, and the test demands that the purchase throws
        // PurchaseFailedException with no activation recorded.
        await Assert.ThrowsAsync<PurchaseFailedException>(() => purchaser.PurchaseSubscriptionAsync("sub-1", "everydollar.premium.monthly"));
        Assert.Empty(activator.Calls);
    }

    [Fact]
    public async Task PurchaseTheStoreAcceptsIsActivatedWithGoogleAndFinalized()
    {
        var store = new PaidStore();
        // Swaps the plugin's current store for the paid double; the finally block sets it back to
        // null so later tests do not inherit it.
        CrossInAppBilling.SetCurrentForTests(store);
        try
        {
            var activator = new RecordingActivator();
            var purchase = await new InAppBillingPurchaser(activator).PurchaseSubscriptionAsync("sub-1", "everydollar.premium.monthly", "axid-1");

            Assert.Equal(AccessState.UserCanAccess, purchase!.State);
            // The string traces each value: sub-1 from the call, order-1 as the store's purchase
            // Id, the product id passed through, and token-1 as its purchase token, all under the
            // google activation.
            Assert.Equal(new[] { "google sub-1 order-1 everydollar.premium.monthly token-1" }, activator.Calls);
            // Finalizing goes by purchase token, so the store sees token-1 exactly once.
            Assert.Equal(new[] { "token-1" }, store.Finalized);
        }
        finally
        {
            CrossInAppBilling.SetCurrentForTests(null);
        }
    }

    /// <summary>
    /// Logs each activation as one space-separated line prefixed by its platform and reports
    /// success, so a test can check both which path ran and its arguments.
    /// </summary>
    private sealed class RecordingActivator : IPurchaseActivator
    {
        public List<string> Calls { get; } = new();

        public Task<bool> ActivateApplePurchaseAsync(string subscriptionId, string receipt, string productId, string transactionId)
        {
            Calls.Add($"apple {subscriptionId} {receipt} {productId} {transactionId}");
            return Task.FromResult(true);
        }

        public Task<bool> ActivateGooglePurchaseAsync(string subscriptionId, string orderId, string productId, string purchaseToken)
        {
            Calls.Add($"google {subscriptionId} {orderId} {productId} {purchaseToken}");
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// The test's own store: it sells every product and acknowledges every token.
    /// </summary>
    private sealed class PaidStore : IInAppBilling
    {
        public List<string> Finalized { get; } = new();

        public string ReceiptData => null;

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select(id => new InAppBillingProduct { ProductId = id }));

        /// <summary>
        /// Every purchase comes back Purchased with fixed order and token values, whatever the
        /// product.
        /// </summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null) =>
            Task.FromResult(new InAppBillingPurchase
            {
                Id = "order-1",
                ProductId = productId,
                PurchaseToken = "token-1",
                Signature = "signature",
                State = PurchaseState.Purchased
            });

        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier)
        {
            Finalized.AddRange(transactionIdentifier);
            return Task.FromResult(transactionIdentifier.Select(t => (t, true)));
        }
    }
}
