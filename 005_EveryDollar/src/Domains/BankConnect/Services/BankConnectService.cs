/*
 * Asks the bank-connect API client to refresh the user's accounts, and turns an unsuccessful
 * result into a CustomerRefreshException that carries the result's error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.TempServices;
using EveryDollar.Shared.BffClient;
using Microsoft.CorrelationVector;

namespace EveryDollar.Domains.BankConnect.Services;

public class BankConnectService : IBankConnectService
{
    private readonly IBankConnectApiClient client;

    public BankConnectService(IBankConnectApiClient client)
    {
        this.client = client;
    }
    public async Task RefreshCustomer()
    {
        // Each call gets a fresh correlation vector. Passing CancellationToken.None means the
        // request cannot be cancelled.
        var result = await this.client.RefreshUserAccountsAsync(new CorrelationVector(), CancellationToken.None);
        if (!result.IsSuccessful)
        {
            throw new CustomerRefreshException(result.Error);
        }
    }
}
