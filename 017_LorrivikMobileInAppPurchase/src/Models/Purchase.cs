namespace Lorrivik.Mobile.InAppPurchase.Models
{
  /// <summary>
  /// A store purchase and the access it gives the user.
  /// </summary>
  public class Purchase
  {
    public string Id { get; init; }

    public string ProductId { get; init; }

    public AccessState State { get; init; }
  }
}
