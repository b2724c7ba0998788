namespace Lorrivik.Mobile.InAppPurchase
{
  /// <summary>
  /// The user cancelled the purchase in the store.
  /// </summary>
  public class PurchaseCancelledException : Exception
  {
    public PurchaseCancelledException()
    {
    }

    public PurchaseCancelledException(string message) : base(message)
    {
    }

    public PurchaseCancelledException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
