/*
 * Exception with no message, marking a login the user cancelled.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class UserCancelledLoginException : Exception
    {
        public UserCancelledLoginException() : base()
        {

        }
    }
}
