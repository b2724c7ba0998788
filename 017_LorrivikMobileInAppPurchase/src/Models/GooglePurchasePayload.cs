namespace Lorrivik.Mobile.InAppPurchase.Models
{
  /// <summary>
  /// The fields read from Google Play's signed purchase data (JSON).
  /// </summary>
  public class GooglePurchasePayload
  {
    public string OrderId { get; set; }

    public string ProductId { get; set; }

    public string PurchaseToken { get; set; }
  }
}
