namespace Lorrivik.Mobile.InAppPurchase
{
  /// <summary>
  /// The store could not be reached.
  /// </summary>
  public class StoreUnavailableException : Exception
  {
    public StoreUnavailableException()
    {
    }

    public StoreUnavailableException(string message) : base(message)
    {
    }

    public StoreUnavailableException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
