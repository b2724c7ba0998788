/*
 * Implements the plugin wrapper so that every call throws an InAppBillingPurchaseException
 * carrying one PurchaseError chosen at construction.
 */
using Plugin.InAppBilling;

namespace Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin
{
  public class PurchaseErrorPluginWrapper : IInAppBillingPluginWrapper
  {
    private readonly PurchaseError errorToRaise;

    public PurchaseErrorPluginWrapper(string purchaseErrorToRaise)
    {
      // IsDefined matches member names case-sensitively and does not accept numeric strings, so
      // "usercancelled" or "3" falls back to GeneralError even though Parse itself would ignore
      // case.
      this.errorToRaise = Enum.IsDefined(typeof(PurchaseError), purchaseErrorToRaise)
                            ? (PurchaseError)Enum.Parse(typeof(PurchaseError), purchaseErrorToRaise, true)
                            : PurchaseError.GeneralError;
    }

    public Task<InAppBillingPurchase> PurchaseAsync(
      string subscriptionId,
      string productId,
      ItemType itemType,
      IPurchaseActivator purchaseActivator,
      string? UserId = null)
    {
      // The exception is thrown directly rather than as a faulted task, so it reaches the caller
      // at call time, before any await.
      throw new InAppBillingPurchaseException(this.errorToRaise);
    }

    public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, string[] productIds)
    {
      throw new InAppBillingPurchaseException(this.errorToRaise);
    }

    public Task<IEnumerable<(string, bool)>> FinalizePurchaseAsync(string purchaseToken)
    {
      throw new InAppBillingPurchaseException(this.errorToRaise);
    }
  }
}
