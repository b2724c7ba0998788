// Stand-in for Plugin.InAppBilling (not served by the registry): written from this project's callers (017, 005).
// CrossInAppBilling.Current is the one shared store; it answers unpaid (see InAppBillingImplementation).
namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        private static IInAppBilling current;

        public static IInAppBilling Current => current ??= new InAppBillingImplementation();

        /// <summary>
        /// For tests only: puts the test's own store in place of the unpaid one (null puts the unpaid one back).
        /// </summary>
        public static void SetCurrentForTests(IInAppBilling billing) => current = billing;
    }

    public interface IInAppBilling
    {
        string ReceiptData { get; }

        Task<bool> ConnectAsync(bool enablePendingPurchases = true);

        Task DisconnectAsync();

        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);

        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null);

        Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier);
    }

    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }
}
