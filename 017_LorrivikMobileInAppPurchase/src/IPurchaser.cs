/*
 * Store-facing contract that looks up subscription products by id and buys one for a given
 * subscription and user.
 */
using Lorrivik.Mobile.InAppPurchase.Models;

namespace Lorrivik.Mobile.InAppPurchase
{
  public interface IPurchaser
  {
    Task<IEnumerable<Product>> GetSubscriptionsAsync(IEnumerable<string> productIds);
    Task<Purchase> PurchaseSubscriptionAsync(string subscriptionId, string productId, string userId);
  }
}
