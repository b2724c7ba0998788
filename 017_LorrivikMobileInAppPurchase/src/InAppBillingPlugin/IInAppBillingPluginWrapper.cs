using Plugin.InAppBilling;

namespace Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin
{
  /// <summary>
  /// A seam over the billing plugin, so that InAppBillingPurchaser can run with another
  /// implementation. Failures are expected as InAppBillingPurchaseException, the only exception
  /// type the purchaser logs and maps. PurchaseAsync must notify the activator before returning,
  /// because the purchaser finalizes right after it returns.
  /// </summary>
  public interface IInAppBillingPluginWrapper
  {
    /// <summary>
    /// Purchases the specified product asynchronously.
    /// </summary>
    /// <param name="subscriptionId">The ID of the subscription being purchased.</param>
    /// <param name="productId">The ID of the product to purchase.</param>
    /// <param name="itemType">The type of item to purchase.</param>
    /// <param name="purchaseActivator">The activator that is notified of the completed purchase.</param>
    /// <param name="userId">The user ID associated with the purchase.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains the purchase result.</returns>
    Task<InAppBillingPurchase> PurchaseAsync(
      string subscriptionId,
      string productId,
      ItemType itemType,
      IPurchaseActivator purchaseActivator,
      string? userId);

    /// <summary>
    /// Retrieves information about the specified product types.
    /// </summary>
    /// <param name="itemType">The types of products to retrieve information about.</param>
    /// <param name="productIds">The ids of the products to retrieve.</param>
    /// <returns>A task that represents the asynchronous operation.
    /// The task result contains an enumerable collection of InAppBillingProduct objects representing the retrieved product information.</returns>
    Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, string[] productIds);

    /// <summary>
    /// Finalizes the purchase.
    /// </summary>
    /// <param name="purchaseToken">The token representing the purchase.</param>
    /// <returns>A task that represents the asynchronous operation. The task result is an IEnumerable of tuples
    /// containing a string and a boolean value indicating if the purchase was successfully finalized.</returns>
    Task<IEnumerable<(string, bool)>> FinalizePurchaseAsync(string purchaseToken);
  }
}
