/*
 * Exception with a fixed message saying that tokens were requested while no authentication data
 * was stored.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class NotAuthenticatedException : Exception
    {
        public NotAuthenticatedException() : base("No authentication data is present; must create account or log in before attempting to access tokens.")
        {

        }
    }
}
