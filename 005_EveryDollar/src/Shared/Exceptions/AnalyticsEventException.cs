/*
 * Exception for an analytics event rejected as invalid; it names the event and can wrap the
 * underlying cause.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class AnalyticsEventException : Exception
    {
        public AnalyticsEventException(string eventName, Exception? innerException = null) :
            base($"Attempted to send an invalid {eventName} event.", innerException)
        {
        }
    }
}
