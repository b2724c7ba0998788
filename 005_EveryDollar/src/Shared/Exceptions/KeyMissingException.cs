/*
 * Exception that pairs a caller-supplied message with the exception that caused it.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class KeyMissingException : Exception
    {
        public KeyMissingException(string message, Exception ex)
          : base(message, ex)
        {
        }
    }
}
