namespace Lorrivik.Mobile.InAppPurchase
{
  /// <summary>
  /// The store or the app could not complete the purchase.
  /// </summary>
  public class PurchaseFailedException : Exception
  {
    public PurchaseFailedException()
    {
    }

    public PurchaseFailedException(string message) : base(message)
    {
    }

    public PurchaseFailedException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
