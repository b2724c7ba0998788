/*
 * Exception for a failed token refresh; its constructors allow no message, a message, or a message
 * with the causing error.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class AuthRefreshException : Exception
    {
        public AuthRefreshException()
        {

        }

        public AuthRefreshException(string message)
            : base(message)
        {

        }

        public AuthRefreshException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
