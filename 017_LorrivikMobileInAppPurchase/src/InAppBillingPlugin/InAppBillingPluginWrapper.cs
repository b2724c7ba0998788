using Plugin.InAppBilling;

namespace Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin
{
  public class InAppBillingPluginWrapper : IInAppBillingPluginWrapper
  {
    private readonly IInAppBilling billing;

    public InAppBillingPluginWrapper()
    {
      // Every call uses the one shared plugin instance, wrapped in its own connect and disconnect.
      this.billing = CrossInAppBilling.Current;
    }

    public Task<InAppBillingPurchase> PurchaseAsync(
      string subscriptionId,
      string productId,
      ItemType itemType,
      IPurchaseActivator purchaseActivator,
      string? userId = null)
    {
      return ExecutePluginMethodAsync<InAppBillingPurchase>(async () =>
      {
        // Activation runs before this returns, so the caller only finalizes after the backend has
        // been told of the purchase.
        InAppBillingPurchase purchase = await billing.PurchaseAsync(productId, itemType, userId, null, null);

        // An empty signature marks an Apple purchase; Google purchases always carry one.
        if (string.IsNullOrEmpty(purchase.Signature))
        {
          // Apple
          await purchaseActivator.ActivateApplePurchaseAsync(subscriptionId, billing.ReceiptData!, productId, purchase.TransactionIdentifier!);
        }
        else
        {
          // Android
          await purchaseActivator.ActivateGooglePurchaseAsync(subscriptionId, purchase.Id!, productId, purchase.PurchaseToken!);
        }
        
        return purchase;
      });
    }

    public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, string[] productIds)
    {
      return ExecutePluginMethodAsync<IEnumerable<InAppBillingProduct>>(() =>
        billing.GetProductInfoAsync(itemType, productIds));
    }

    /// <summary>
    /// Finalizes the purchase with the given purchase token.
    /// </summary>
    /// <param name="purchaseToken">The purchase token obtained from the purchase process.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains pairs of the purchase token and a boolean indicating whether the purchase was successfully finalized.</returns>
    public Task<IEnumerable<(string, bool)>> FinalizePurchaseAsync(string purchaseToken)
    {
      return ExecutePluginMethodAsync(() => billing.FinalizePurchaseAsync(new[] { purchaseToken }));
    }

    private async Task<T> ExecutePluginMethodAsync<T>(Func<Task<T>> methodDelegate)
    {
      // ConnectAsync sits inside the try so that DisconnectAsync still runs when connecting fails
      // or the delegate throws.
      try
      {
        if (!await billing.ConnectAsync(true))
        {
          throw new StoreUnavailableException("Failed to connect to the store.");
        }

        return await methodDelegate();
      }
      finally
      {
        // Always make sure we disconnect.
        await billing.DisconnectAsync();
      }
    }
  }
}
