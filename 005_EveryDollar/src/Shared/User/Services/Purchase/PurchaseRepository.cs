/*
 * Turns backend subscription definitions and app store products into purchase options, and runs
 * purchases against the store. FetchPurchaseOptionsAsync first gets this product's definitions
 * from the subscription client. It passes their provider ids to the store purchaser, then pairs
 * each returned store product with its matching definition. Failures in that path degrade to empty
 * lists, while the Lorrivik Plus lookup, the plain product lookup and purchases let errors reach
 * the caller.
 */
using System.Linq;
using EveryDollar.Shared.User.Models.Purchase;
using Lorrivik.Mobile.InAppPurchase;
using Product = Lorrivik.Mobile.InAppPurchase.Models.Product;
using Purchase = Lorrivik.Mobile.InAppPurchase.Models.Purchase;
using Lorrivik.Logging.Loggers.Mobile;
using EveryDollar.Shared.InAppPurchase.Remote;
using EveryDollar.Shared.InAppPurchase.Models;
using EveryDollar.Common.Exceptions;
using EveryDollar.Clients.Exceptions;
using EveryDollar.Common.User;
using System.IO;

namespace EveryDollar.Shared.User.Services.Purchase;

public class PurchaseRepository : IPurchaseRepository
{
    private IPurchaser purchaser;
    private readonly IUserModel userModel;
    private readonly ISubscriptionClient subscriptionClient;

    public PurchaseRepository(IPurchaser purchaser, IUserModel userModel, ISubscriptionClient subscriptionClient)
    {
        this.purchaser = purchaser;
        this.userModel = userModel;
        this.subscriptionClient = subscriptionClient;
    }

    public async Task<IEnumerable<PurchaseOption>> FetchPurchaseOptionsAsync(CancellationToken cancellationToken)
    {
        List<SubscriptionDefinition>? subscriptions;
        try
        {
            // A null Content becomes an empty list, and any exception thrown here also yields an
            // empty list, so the store is then queried with no ids.
            subscriptions = (await this.subscriptionClient.GetSubscriptionsAsync(LorrivikProduct.EveryDollar, cancellationToken)).Content ?? new();
        }
        catch
        {
            subscriptions = new();
        }

        var providerSubscriptionIds = subscriptions.Select(s => s.ProviderSubscriptionId);
        
        IEnumerable<Product>? products;
        try
        {
            // Store errors are logged and replaced by an empty list, so the method returns no
            // options rather than failing.
            products = await this.purchaser.GetSubscriptionsAsync(providerSubscriptionIds) ?? new List<Product>();
        }
        catch (Exception exception)
        {
            exception.LogException();
            products = new List<Product>();
        }
        
        // Sorts by the text after the last dot of each product id, descending: ids ending in
        // .yearly and .monthly put .yearly first, and ids with no dot sort last.
        return BuildPurchaseOptionsList(products, subscriptions).OrderByDescending(o => Path.GetExtension(o.Product.ProductId));
    }

    public async Task BuyPurchaseOptionAsync(PurchaseOption purchaseOption, CancellationToken cancellationToken)
    {
        // Expects an option whose Subscription is set. Both ids go out with the user's Axid, and
        // anything other than a purchase in the UserCanAccess state is raised as
        // PurchaseFailedException.
        var purchase = await this.purchaser.PurchaseSubscriptionAsync(purchaseOption.Subscription.SubscriptionId, purchaseOption.Product.ProductId, this.userModel.Axid).ConfigureAwait(false);
        
        if (purchase == null)
        {
            throw new PurchaseFailedException("The purchase is null.");
        }
        
        if (purchase.State != AccessState.UserCanAccess)
        {
            throw new PurchaseFailedException($"The purchase has an invalid state: {purchase.State}.");
        }
    }

    public async Task<IEnumerable<SubscriptionDefinition>> GetLorrivikPlusSubscriptionsAsync(CancellationToken cancellationToken)
    {
        var subscriptions = await this.subscriptionClient.GetSubscriptionsAsync(LorrivikProduct.LorrivikPlus, cancellationToken);

        if (!subscriptions.IsSuccessful)
        {
            // Unlike the EveryDollar lookup, a failed response is thrown as
            // EveryDollarHttpException carrying the status code and the error message, or a fixed
            // fallback when there is none.
            throw new EveryDollarHttpException(subscriptions.Error?.Message ?? "Error getting subscriptions", subscriptions.StatusCode, null, null, null);
        }
        
        return subscriptions.Content;
    }

    public async Task<IEnumerable<Product>> GetInAppProductsAsync(IEnumerable<string> providerSubscriptionIds)
    {
        var products = await this.purchaser.GetSubscriptionsAsync(providerSubscriptionIds);
        
        // A null store reply becomes an empty list; exceptions from the purchaser pass through.
        return products?? new List<Product>();
    }

    private static List<PurchaseOption> BuildPurchaseOptionsList(IEnumerable<Product> products, IEnumerable<SubscriptionDefinition> subscriptions)
    {
        // Keeps the store's product order; each product takes the first definition whose
        // ProviderSubscriptionId equals its ProductId, or null if none matches.
        return products.Select(p => new
            { p, subscription = subscriptions.FirstOrDefault(s => s.ProviderSubscriptionId == p.ProductId) })
            .Select(a => new PurchaseOption(a.p, a.subscription))
            .ToList();    
    }
}
