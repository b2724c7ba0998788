using EveryDollar.Shared.InAppPurchase.Models;
using Lorrivik.Mobile.InAppPurchase.Models;

namespace EveryDollar.Shared.User.Models.Purchase;

/// <summary>
/// A store product with the subscription it sells. The savings figures stay empty unless set.
/// </summary>
public class PurchaseOption
{
    public PurchaseOption(Product product, SubscriptionDefinition subscription)
    {
        Product = product;
        Subscription = subscription;
    }

    public Product Product { get; }
    public SubscriptionDefinition Subscription { get; }
    public decimal OriginalPrice { get; init; }
    public decimal PercentSavings { get; init; }
    public decimal YearlySavings { get; init; }
    public int? ComparedPlanTermInMonths { get; init; }
}
