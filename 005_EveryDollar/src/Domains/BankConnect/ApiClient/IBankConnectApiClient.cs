/*
 * Contract for the bank connection backend calls: pulling, listing, refreshing and patching
 * connected accounts, searching institutions, getting connect and reconnect URLs, and
 * deregistering an institution. Every call takes a correlation vector and a cancellation token and
 * returns a BffClientResult, typed by its payload wherever data comes back.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Shared.BffClient;
using Microsoft.CorrelationVector;

namespace EveryDollar.Domains.BankConnect.ApiClient;

public interface IBankConnectApiClient
{
    /// <summary>
    /// Returns a result with no payload, unlike GetConnectedAccountsAsync, which returns the
    /// registrations as a list.
    /// </summary>
    Task<BffClientResult> PullConnectedAccountsAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult<List<RegistrationContract>>> GetConnectedAccountsAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult<AccountContract>> PatchAccountAsync(
        AccountContract accountContract,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult> RefreshUserAccountsAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken);

    /// <summary>
    /// Takes the institution's numeric ID and a redirect URL and returns a link contract, which
    /// IMapInstitutions.MapInstitutionLinkFromContract can reduce to a string.
    /// </summary>
    Task<BffClientResult<InstitutionLinkContract>> GetInstitutionConnectUrlAsync(
        long institutionId,
        string redirectUrl,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult<List<InstitutionContract>>> SearchInstitutionsAsync(
        string searchTerm,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult<InstitutionLinkContract>> GetInstitutionReConnectUrlAsync(
        long institutionId,
        string redirectUrl,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffClientResult> DeregisterInstitutionAsync(
        long institutionId,
        CorrelationVector cv,
        CancellationToken cancellationToken);
}
