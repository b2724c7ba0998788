/*
 * Adds ToFlattenedAccount, which copies an Account into a new FlattenedAccount with the group
 * fields unset.
 */
namespace EveryDollar.Domains.BankConnect.Models
{
    public static class AccountModelExtensions
    {
        public static FlattenedAccount ToFlattenedAccount(this Account account)
        {
            return new FlattenedAccount(account);
        }

    }
}
