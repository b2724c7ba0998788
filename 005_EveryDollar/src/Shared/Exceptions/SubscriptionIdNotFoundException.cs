/*
 * Exception raised when a subscription id cannot be found; the message ends with that id.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class SubscriptionIdNotFoundException : Exception
    {
        public SubscriptionIdNotFoundException(string subscriptionId)
          : base($"subscriptionId not found: {subscriptionId}")
        {
        }
    }
}
