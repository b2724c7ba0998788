/*
 * Repository contract for purchases: it fetches and buys purchase options, lists Lorrivik Plus
 * subscription definitions, and looks up store products.
 */
using EveryDollar.Shared.InAppPurchase.Models;
using EveryDollar.Shared.User.Models.Purchase;
using Lorrivik.Mobile.InAppPurchase.Models;

namespace EveryDollar.Shared.User.Services.Purchase;

public interface IPurchaseRepository
{
    Task<IEnumerable<PurchaseOption>> FetchPurchaseOptionsAsync(CancellationToken cancellationToken);
    
    Task BuyPurchaseOptionAsync(PurchaseOption purchaseOption, CancellationToken cancellationToken);
    Task<IEnumerable<SubscriptionDefinition>> GetLorrivikPlusSubscriptionsAsync(CancellationToken cancellationToken);
    /// <summary>
    /// Takes provider subscription ids and, unlike the other members, no cancellation token.
    /// </summary>
    Task<IEnumerable<Product>> GetInAppProductsAsync(IEnumerable<string> providerSubscriptionIds);
}
