/*
 * Exception for media loading failures; it requires both a message and the inner exception.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class MediaLoadingException : Exception
    {
        public MediaLoadingException(string message, Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
