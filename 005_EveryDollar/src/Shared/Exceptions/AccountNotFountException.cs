/*
 * Exception raised when an account id cannot be found; its message names that id.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class AccountNotFountException : Exception
    {
        public AccountNotFountException(string accountId)
        : base($"Account with id {accountId} not found")
        {
        }
    }
}
