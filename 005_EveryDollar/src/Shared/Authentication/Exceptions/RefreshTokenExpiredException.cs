/*
 * Exception marking an expired refresh token, with three constructors: empty, message only, or
 * message plus inner exception.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class RefreshTokenExpiredException : Exception
    {
        public RefreshTokenExpiredException() : base()
        {

        }

        public RefreshTokenExpiredException(string message)
            : base(message)
        {

        }

        public RefreshTokenExpiredException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
