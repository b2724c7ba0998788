// Stand-in for Plugin.InAppBilling's store implementation (not served by the registry).
// It answers as the store does for a user who has paid nothing: it lists the products it is asked
// for, owns none, refuses every purchase and has nothing to finalize. Nothing here goes to a network.
namespace Plugin.InAppBilling
{
    public class InAppBillingImplementation : IInAppBilling
    {
        public bool IsConnected { get; private set; }

        // Google Play has no receipt; only the App Store gives one.
        public string ReceiptData => null;

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true)
        {
            IsConnected = true;
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            IsConnected = false;
            return Task.CompletedTask;
        }

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
        {
            EnsureConnected();
            IEnumerable<InAppBillingProduct> products = productIds
                .Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = string.Empty })
                .ToList();
            return Task.FromResult(products);
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null)
        {
            EnsureConnected();
            // No payment is ever authorized here, so the store refuses the purchase.
            throw new InAppBillingPurchaseException(PurchaseError.PaymentNotAllowed, $"No payment is authorized for {productId}.");
        }

        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier)
        {
            EnsureConnected();
            // Nothing is owned, so no token can be acknowledged.
            IEnumerable<(string Id, bool Success)> results = transactionIdentifier.Select(t => (t, false)).ToList();
            return Task.FromResult(results);
        }

        private void EnsureConnected()
        {
            if (!IsConnected)
            {
                throw new InAppBillingPurchaseException(PurchaseError.ServiceUnavailable, "The billing client is not connected.");
            }
        }
    }
}
