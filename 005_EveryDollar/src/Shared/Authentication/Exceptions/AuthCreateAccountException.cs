/*
 * Exception for a failed account creation, always wrapping the underlying error.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class AuthCreateAccountException : Exception
    {
        public AuthCreateAccountException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
