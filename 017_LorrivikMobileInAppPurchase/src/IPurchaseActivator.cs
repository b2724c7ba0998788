/*
 * Activates a completed purchase per platform: Apple by receipt and transaction id, Google by
 * order id and purchase token, each reporting success as a bool.
 */
namespace Lorrivik.Mobile.InAppPurchase
{
  public interface IPurchaseActivator
  {
    Task<bool> ActivateApplePurchaseAsync(string subscriptionId, string receipt, string productId, string transactionId);
    Task<bool> ActivateGooglePurchaseAsync(string subscriptionId, string orderId, string productId, string purchaseToken);
  }
}
