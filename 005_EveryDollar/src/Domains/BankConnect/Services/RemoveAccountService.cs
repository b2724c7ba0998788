/*
 * Removes a bank connection by deregistering its institution through the bank-connect API client.
 * On failure it throws InstitutionDeregisterException with the client's error.
 */
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.TempServices;
using Microsoft.CorrelationVector;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.Services;
internal class RemoveAccountService : IRemoveAccount
{
    private IBankConnectApiClient _bankConnectClient;
    public RemoveAccountService(IBankConnectApiClient bankConnectClient)
    {
        _bankConnectClient = bankConnectClient;
    }

    /// <summary>
    /// Callable only through IRemoveAccount. It completes with no value on success, so callers
    /// learn of a failure only through the exception.
    /// </summary>
    async Task IRemoveAccount.DeregisterInstitution(long institutionId)
    {
        var result = await _bankConnectClient.DeregisterInstitutionAsync(institutionId, new CorrelationVector(), CancellationToken.None);

        if (!result.IsSuccessful)
            throw new InstitutionDeregisterException(result.Error);
    }
}
