/*
 * Product categories plus an All member, passed together with a store when fetching product ids.
 */
namespace Lorrivik.Mobile.InAppPurchase
{
  public enum ProductType
  {
    All,
    Consumables,
    Entitlements,
    Subscriptions
  }
}
