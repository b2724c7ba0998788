/*
 * Turns harvesting of a single bank account on or off by patching the account's Sync flag through
 * the bank-connect API client.
 */
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.TempServices;
using Microsoft.CorrelationVector;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.Services;
internal class ToggleAccountSyncService : IToggleAccountSync
{
    private IBankConnectApiClient _bankConnectClient;
    public ToggleAccountSyncService(IBankConnectApiClient bankConnectClient)
    {
        _bankConnectClient = bankConnectClient;
    }

    async Task<bool> IToggleAccountSync.DisableHarvestingAsync(string accountId)
    {
        // Replace strips every "fn" anywhere in the id, not just a leading one, so "fn123" becomes
        // "123".
        accountId = accountId.Replace("fn", string.Empty);
        var result = await _bankConnectClient.PatchAccountAsync(new AccountContract { Id = accountId, Sync = false }, new CorrelationVector(), CancellationToken.None);

        if (!result.IsSuccessful)
            throw new DisableHarvestingException(result.Error);

        // Returns the new sync state, which is always false here and always true from
        // EnableHarvestingAsync. Failures throw instead of returning.
        return false;
    }

    async Task<bool> IToggleAccountSync.EnableHarvestingAsync(string accountId)
    {
        accountId = accountId.Replace("fn", string.Empty);
        // The patch contract sets only Id and Sync. A failure raises EnableHarvestingException
        // with the client's error.
        var result = await _bankConnectClient.PatchAccountAsync(new AccountContract { Id = accountId, Sync = true }, new CorrelationVector(), CancellationToken.None);

        if (!result.IsSuccessful)
            throw new EnableHarvestingException(result.Error);

        return true;
    }
}
