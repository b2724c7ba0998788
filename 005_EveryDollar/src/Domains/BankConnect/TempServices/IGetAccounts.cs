/*
 * Contract that asynchronously fetches the accounts as a sequence of AccountGroup models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.TempServices;

public interface IGetAccounts
{
    Task<IEnumerable<AccountGroup>> GetAccountsAsync();
}
