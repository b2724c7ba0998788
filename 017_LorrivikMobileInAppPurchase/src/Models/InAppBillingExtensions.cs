using Plugin.InAppBilling;

namespace Lorrivik.Mobile.InAppPurchase.Models
{
  /// <summary>
  /// Maps the billing plugin's types to the app's models.
  /// </summary>
  public static class InAppBillingExtensions
  {
    public static Product ToProduct(this InAppBillingProduct product)
    {
      return new Product
      {
        ProductId = product.ProductId,
        LocalizedPrice = product.LocalizedPrice,
        HasIntroductoryPrice = product.HasIntroductoryPrice,
        LocalizedIntroductoryPrice = product.LocalizedIntroductoryPrice,
        MicrosIntroductoryPrice = product.MicrosIntroductoryPrice
      };
    }

    /// <summary>
    /// Only a purchased state gives access; a cancelled one gives none, and any other state
    /// (pending, unknown) stays Unknown.
    /// </summary>
    public static Purchase ToPurchase(this InAppBillingPurchase purchase)
    {
      return new Purchase
      {
        Id = purchase.Id,
        ProductId = purchase.ProductId,
        State = purchase.State switch
        {
          PurchaseState.Purchased => AccessState.UserCanAccess,
          PurchaseState.Canceled => AccessState.NoAccess,
          _ => AccessState.Unknown
        }
      };
    }
  }
}
