/*
 * Starts bank-connect flows for a single institution and searches institutions by term. Connect
 * and reconnect both build the same redirect URL from the mobile BFF host name, request a link
 * from the API client and return its LinkUrl. Search hands the result list to the IMapInstitutions
 * mapper. When the client call reports failure, each method throws its own exception type carrying
 * the client's error.
 */
using EveryDollar.Configuration;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Exceptions;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.TempServices;
using Microsoft.CorrelationVector;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.Services;
internal class RegisterInstitutionService : IRegisterInstitutions
{
    private IBankConnectApiClient _bankConnectClient;
    private IMapInstitutions _mapper;
    private EnvironmentSettings _environment;

    public RegisterInstitutionService
    (
        IBankConnectApiClient bankConnectClient,
        IMapInstitutions mapper,
        EnvironmentSettings environment
    )
    {
        _bankConnectClient = bankConnectClient;
        _mapper = mapper;
        _environment = environment;
    }

    /// <summary>
    /// Deep-link target that both connect flows append as the redirect query value.
    /// </summary>
    private const string RedirectUrl = "com.everydollar.app://accounts";

    public async Task<string> ReconnectInstitutionAsync(long institutionId)
    {
        // The host name is joined to "app-redirect" with no separator, so it must already end in a
        // slash for the path to be well formed.
        var redirectUrl = $"{_environment.EveryDollarMobileBffHostName}app-redirect?redirect={RedirectUrl}";

        var result = await _bankConnectClient.GetInstitutionReConnectUrlAsync(
            institutionId, redirectUrl,
            new CorrelationVector(),
            CancellationToken.None);

        if (!result.IsSuccessful)
            throw new InstitutionReconnectException(result.Error);

        return result.Data.LinkUrl;
    }

    public async Task<string> RegisterInstitutionAsync(long institutionId)
    {
        var redirectUrl = $"{_environment.EveryDollarMobileBffHostName}app-redirect?redirect={RedirectUrl}";

        var result = await _bankConnectClient.GetInstitutionConnectUrlAsync(
            institutionId, redirectUrl,
            new CorrelationVector(),
            CancellationToken.None);

        if (!result.IsSuccessful)
            throw new InstitutionRegisterException(result.Error);

        return result.Data.LinkUrl;
    }

    public async Task<IEnumerable<Institution>> SearchAsync(string searchTerm)
    {
        var result = await _bankConnectClient.SearchInstitutionsAsync(
            searchTerm,
            new CorrelationVector(),
            CancellationToken.None);

        // A failed search throws instead of returning an empty list, so callers can tell an error
        // apart from a search with no matches.
        if (!result.IsSuccessful)
            throw new InstitutionSearchException(result.Error);

        return _mapper.MapInstitutionsFromContract(result.Data);
    }
}
