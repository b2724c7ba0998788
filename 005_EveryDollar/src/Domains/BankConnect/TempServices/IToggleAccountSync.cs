/*
 * Enables or disables harvesting per account ID, each returning a bool.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.TempServices;

public interface IToggleAccountSync
{
    Task<bool> EnableHarvestingAsync(string accountId);
    Task<bool> DisableHarvestingAsync(string accountId);
}
