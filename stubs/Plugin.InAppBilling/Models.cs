// Stand-in for Plugin.InAppBilling's product, purchase and error types (not served by the registry),
// with the members this project reads.
namespace Plugin.InAppBilling
{
    /// <summary>
    /// Only Subscription is defined in this stub, unlike Plugin.InAppBilling, which also has in-app
    /// purchase kinds such as InAppPurchase.
    /// </summary>
    public enum ItemType
    {
        Subscription
    }

    public enum PurchaseState
    {
        Unknown,
        Purchased,
        Canceled
    }

    public enum PurchaseError
    {
        AlreadyOwned,
        AppStoreUnavailable,
        BillingUnavailable,
        DeveloperError,
        GeneralError,
        InvalidProduct,
        ItemUnavailable,
        NotOwned,
        PaymentInvalid,
        PaymentNotAllowed,
        ProductRequestFailed,
        RestoreFailed,
        ServiceUnavailable,
        UserCancelled
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }

        public string LocalizedPrice { get; set; }

        public string LocalizedIntroductoryPrice { get; set; }

        public long MicrosIntroductoryPrice { get; set; }

        public bool HasIntroductoryPrice => !string.IsNullOrEmpty(LocalizedIntroductoryPrice);
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }

        public string ProductId { get; set; }

        public string PurchaseToken { get; set; }

        public string Signature { get; set; }

        public string TransactionIdentifier { get; set; }

        public bool IsAcknowledged { get; set; }

        public PurchaseState State { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error)
            : this(error, $"Purchase failed: {error}.")
        {
        }

        public InAppBillingPurchaseException(PurchaseError error, string message, Exception innerException = null)
            : base(message, innerException)
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }
}
