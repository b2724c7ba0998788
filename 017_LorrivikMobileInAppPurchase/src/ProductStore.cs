/*
 * The two stores a product can come from, Apple's and Google's.
 */
namespace Lorrivik.Mobile.InAppPurchase
{
  public enum ProductStore
  {
    AppleAppStore,
    GooglePlayStore
  }
}
