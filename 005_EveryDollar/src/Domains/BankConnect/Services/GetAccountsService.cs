/*
 * Loads the user's connected bank registrations from the bank-connect API client and turns them
 * into AccountGroup models through the injected IMapAccounts mapper. When the call reports
 * failure, it throws RegistrationsLoadException carrying the client's error.
 */
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.TempServices;
using Microsoft.CorrelationVector;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.Services;
internal class GetAccountsService : IGetAccounts
{
    private IBankConnectApiClient _bankConnectClient;
    private IMapAccounts _mapper;
    public GetAccountsService
    (
        IBankConnectApiClient bankConnectClient,
        IMapAccounts mapper
    )
    {
        _bankConnectClient = bankConnectClient;
        _mapper = mapper;
    }

    /// <summary>
    /// Callable only through IGetAccounts. Each call starts a fresh correlation vector and passes
    /// CancellationToken.None, so the caller cannot cancel it.
    /// </summary>
    async Task<IEnumerable<AccountGroup>> IGetAccounts.GetAccountsAsync()
    {
        var result = await _bankConnectClient.GetConnectedAccountsAsync(new CorrelationVector(), CancellationToken.None);

        if (!result.IsSuccessful)
            throw new RegistrationsLoadException(result.Error);

        return _mapper.MapRegistrationsFromContract(result.Data);
    }
}
