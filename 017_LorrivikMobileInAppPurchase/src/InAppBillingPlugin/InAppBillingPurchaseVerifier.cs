/*
 * Verifies billing-plugin purchases by handing each one to an IPurchaseActivator under a
 * subscription id fixed at construction, and returns the activator's result as the verification
 * result.
 */
using Lorrivik.Mobile.InAppPurchase.Models;

namespace Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin
{
  using System.Threading.Tasks;

  using Newtonsoft.Json;

  using Plugin.InAppBilling;

  internal class InAppBillingPurchaseVerifier : IInAppBillingVerifyPurchase
  {
    private readonly IPurchaseActivator purchaseActivator;
    private readonly string subscriptionId;

    public InAppBillingPurchaseVerifier(
      IPurchaseActivator purchaseActivator,
      string subscriptionId)
    {
      this.purchaseActivator =
        purchaseActivator ?? throw new ArgumentNullException(nameof(purchaseActivator));
      this.subscriptionId = subscriptionId ?? throw new ArgumentNullException(nameof(subscriptionId));
    }

    public Task<bool> VerifyPurchase(
      string? signedData,
      string? signature,
      string? productId = null,
      string? transactionId = null)
    {
      // When the signature is empty or missing, signedData is passed unchanged as the Apple
      // receipt.
      if (string.IsNullOrEmpty(signature))
      {
        return this.purchaseActivator.ActivateApplePurchaseAsync(
          this.subscriptionId,
          signedData!,
          productId!,
          transactionId!);
      }

      // On this path the productId and transactionId arguments are ignored, and the order id,
      // product id and token all come from the JSON in signedData.
      var payload = JsonConvert.DeserializeObject<GooglePurchasePayload>(signedData!)!;
      return this.purchaseActivator.ActivateGooglePurchaseAsync(
        this.subscriptionId,
        payload.OrderId,
        payload.ProductId,
        payload.PurchaseToken);
    }
  }
}
