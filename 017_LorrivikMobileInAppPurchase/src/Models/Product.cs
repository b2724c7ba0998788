namespace Lorrivik.Mobile.InAppPurchase.Models
{
  /// <summary>
  /// A store product as the app shows it: its id and localized prices.
  /// </summary>
  public class Product
  {
    public string ProductId { get; init; }

    public string LocalizedPrice { get; init; }

    public bool HasIntroductoryPrice { get; init; }

    public string LocalizedIntroductoryPrice { get; init; }

    public long MicrosIntroductoryPrice { get; init; }
  }
}
