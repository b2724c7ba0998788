/*
 * Exception carrying only a message, for a failure to finalize the user.
 */
namespace EveryDollar.Shared.Authentication.Exceptions
{
    public class UserFinalizeException : Exception
    {
        public UserFinalizeException(string message) : base(message)
        {

        }
    }
}
