/*
 * Exception for a failed token exchange, always carrying a message and its cause.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class TokenExchangeException : Exception
    {
        public TokenExchangeException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
