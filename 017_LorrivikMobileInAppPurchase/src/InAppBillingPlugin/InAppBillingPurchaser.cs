using InAppPurchase.Events;
using Plugin.InAppBilling;
using Lorrivik.Logging.Core;
using Lorrivik.Mobile.InAppPurchase.Models;

namespace Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin
{
  /// <summary>
  /// Lists and buys subscriptions through the billing plugin. Store errors are logged and then
  /// rethrown as app exceptions by MapPurchaseException.
  /// </summary>
  public class InAppBillingPurchaser : IPurchaser
  {
    /// <summary>
    /// Shared across calls and returned to callers, so it must stay empty.
    /// </summary>
    private static readonly List<Product> EmptyProductList = new List<Product>();

    /// <summary>
    /// Supplies the messages for mapped exceptions; an error missing here gets a generic message
    /// instead.
    /// </summary>
    private static readonly Dictionary<Plugin.InAppBilling.PurchaseError, string> ErrorMessageMap =
      new Dictionary<Plugin.InAppBilling.PurchaseError, string>
      {
        { PurchaseError.AppStoreUnavailable, "The app store is unavailable" },
        { PurchaseError.BillingUnavailable, "The billing system is unavailable." },
        { PurchaseError.AlreadyOwned, "The product is already owned." },
        { PurchaseError.DeveloperError, "Internal error." },
        { PurchaseError.GeneralError, "Unexpected error." },
        { PurchaseError.InvalidProduct, "The requested product is not valid." },
        { PurchaseError.ItemUnavailable, "The requested product is not available." },
        { PurchaseError.NotOwned, "The item is not owned and cannot be consumed." },
        { PurchaseError.PaymentInvalid, "The supplied payment is not valid." },
        { PurchaseError.PaymentNotAllowed, "Failed to authorize payment." },
        { PurchaseError.ProductRequestFailed, "The product request failed." },
        { PurchaseError.RestoreFailed, "Restoring the transaction failed." },
        { PurchaseError.ServiceUnavailable, "Unable to communicate with the app store." },
        { PurchaseError.UserCancelled, "The user cancelled the purchase." },
      };

    private readonly IInAppBillingPluginWrapper pluginWrapper;
    private readonly IPurchaseActivator purchaseActivator;

    /// <summary>
    /// Uses the real plugin. The other constructor accepts any wrapper, for example
    /// PurchaseErrorPluginWrapper.
    /// </summary>
    public InAppBillingPurchaser(IPurchaseActivator purchaseActivator)
      : this(new InAppBillingPluginWrapper(), purchaseActivator)
    {
    }

    public InAppBillingPurchaser(
      IInAppBillingPluginWrapper pluginWrapper,
      IPurchaseActivator purchaseActivator)
    {
      this.pluginWrapper = pluginWrapper ?? throw new ArgumentNullException(nameof(pluginWrapper));
      this.purchaseActivator = purchaseActivator ?? throw new ArgumentNullException(nameof(purchaseActivator));
    }

    /// <summary>
    /// Retrieves the subscriptions for the specified product IDs.
    /// </summary>
    /// <param name="productIdsEnumerable">The product IDs for which to retrieve the subscriptions.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains an enumerable collection of subscriptions.</returns>
    /// <exception cref="InvalidOperationException">Thrown when an error occurs while getting the subscriptions.</exception>
    /// <exception cref="PurchaseCancelledException">Thrown when the purchase is cancelled.</exception>
    /// <exception cref="PurchaseFailedException">Thrown when the purchase fails.</exception>
    /// <exception cref="StoreUnavailableException">Thrown when the store is unavailable.</exception>
    public async Task<IEnumerable<Product>> GetSubscriptionsAsync(IEnumerable<string> productIdsEnumerable)
    {
      if (productIdsEnumerable == null)
      {
        throw new ArgumentNullException(nameof(productIdsEnumerable));
      }

      // Materialized once, so the ids are enumerated a single time for the check, the store call
      // and the log entry.
      var productIds = productIdsEnumerable.ToArray();
      if (!productIds.Any())
      {
        // An empty list returns at once without connecting to the store.
        return EmptyProductList;
      }
      
      try
      {
        // Select is deferred, so ToProduct runs when the caller enumerates the result, outside
        // this try block.
        return (await this.pluginWrapper.GetProductInfoAsync(ItemType.Subscription, productIds))
          .Select(p => p.ToProduct());
      }
      catch (InAppBillingPurchaseException ex)
      {
        new GetSubscriptionsFailed
        {
          ProductIds = string.Join(',', productIds),
          PurchaseError = ex.PurchaseError.ToString()
        }.LogError();

        // Throws for every mapped error; only unlisted errors reach the empty fallback below.
        MapPurchaseException(ex);
        return EmptyProductList;
      }
    }

    /// <summary>
    /// Purchases a specified subscription asynchronously.
    /// </summary>
    /// <param name="subscriptionId">The ID of the subscription to be purchased.</param>
    /// <param name="productId">The ID of the product of the subscription.</param>
    /// <param name="userId">The user ID of the customer.</param>
    /// <returns>A <see cref="Task{Purchase}"/> representing the asynchronous operation.</returns>
    /// <exception cref="PurchaseCancelledException">Thrown when the user cancels the purchase.</exception>
    /// <exception cref="PurchaseFailedException">Thrown when the purchase fails due to an unknown reason.</exception>
    /// <exception cref="StoreUnavailableException">Thrown when the store is unavailable to complete the purchase.</exception>
    /// <exception cref="InvalidOperationException">Thrown when an invalid operation is performed.</exception>
    public async Task<Purchase?> PurchaseSubscriptionAsync(string subscriptionId, string productId, string? userId = null)
    {
      if (subscriptionId == null)
      {
        throw new ArgumentNullException(nameof(subscriptionId));
      }

      if (productId == null)
      {
        throw new ArgumentNullException(nameof(productId));
      }

      try
      {
        var billingPurchase = await this.pluginWrapper.PurchaseAsync(subscriptionId, productId, ItemType.Subscription, this.purchaseActivator, userId);

        // Only a purchased, unacknowledged purchase is finalized. Pending or already acknowledged
        // purchases are returned unchanged.
        if (billingPurchase is { IsAcknowledged: false, State: Plugin.InAppBilling.PurchaseState.Purchased })
        {
          var result = await pluginWrapper.FinalizePurchaseAsync(billingPurchase.PurchaseToken);
          // Any token that fails to finalize counts as a failure. An empty result passes, because
          // All is true on an empty sequence.
          if (!result.All(r => r.Item2))
          {
            new PurchaseSubscriptionNotAcknowledged
            {
              SubscriptionId = subscriptionId,
              ProductId = productId,
              PurchaseState = billingPurchase.State.ToString(),
              PurchaseId = billingPurchase.Id
            }.LogError();
            
            // The backend was already notified inside PurchaseAsync before this point.
            throw new PurchaseFailedException($"Payment was unable to process successfully (PurchaseState: {billingPurchase.State}).");
          }
        }

        return billingPurchase.ToPurchase();
      }
      catch (InAppBillingPurchaseException ex)
      {
        new PurchaseSubscriptionFailed
        {
          SubscriptionId = subscriptionId,
          ProductId = productId,
          PurchaseError = ex.PurchaseError.ToString()
        }.LogError();

        // Errors that are not listed return from here, so the caller gets null instead of an
        // exception.
        MapPurchaseException(ex);
        return null;
      }
    }

    /// <summary>
    /// Maps a purchase exception to a more specific exception type based on the error code.
    /// </summary>
    /// <param name="ex">The original purchase exception to be mapped.</param>
    /// <exception cref="PurchaseCancelledException">Thrown when the user cancels the purchase.</exception>
    /// <exception cref="StoreUnavailableException">Thrown when the app store is unavailable.</exception>
    /// <exception cref="InvalidOperationException">Thrown when an unexpected error occurs during the purchase process.</exception>
    /// <exception cref="PurchaseFailedException">Thrown when the purchase fails.</exception>
    private static void MapPurchaseException(InAppBillingPurchaseException ex)
    {
      // Fallback text for errors that are not in ErrorMessageMap.
      if (!ErrorMessageMap.TryGetValue(ex.PurchaseError, out var errorMessage))
      {
        errorMessage = "Unknown error occurred.";
      }

      // An error with no matching case falls out of the switch, and the method returns without
      // throwing.
      switch (ex.PurchaseError)
      {
        // Purchase was Cancelled
        case PurchaseError.UserCancelled:
          throw new PurchaseCancelledException(errorMessage, ex);
        // Store Unavailable for purchases
        case PurchaseError.AppStoreUnavailable:
        case PurchaseError.BillingUnavailable:
        case PurchaseError.ServiceUnavailable:
        case PurchaseError.ProductRequestFailed:
          throw new StoreUnavailableException(errorMessage, ex);
        // Purchase failed or invalid
        case PurchaseError.ItemUnavailable:
        case PurchaseError.NotOwned:
        case PurchaseError.DeveloperError:
        case PurchaseError.GeneralError:
        case PurchaseError.InvalidProduct:
        case PurchaseError.RestoreFailed:
          throw new InvalidOperationException(errorMessage, ex);
        // Purchase returned error
        case PurchaseError.PaymentNotAllowed:
        case PurchaseError.PaymentInvalid:
        case PurchaseError.AlreadyOwned:
          throw new PurchaseFailedException(errorMessage, ex);
      }
    }
  }
}
