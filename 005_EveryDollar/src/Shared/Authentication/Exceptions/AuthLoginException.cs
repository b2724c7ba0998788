/*
 * Exception for a failed login, carrying a message and the error behind it.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class AuthLoginException : Exception
    {
        public AuthLoginException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
