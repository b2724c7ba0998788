/*
 * Converts identity client results into RepositoryResult values, creating a new correlation vector
 * for every call.
 */
using Microsoft.CorrelationVector;
using EveryDollar.Common;
using EveryDollar.Domains.Identity.ApiClient;

namespace EveryDollar.Domains.Identity.Services;

public class IdentityRepository : IIdentityRepository
{
    private readonly IIdentityApiClient _client;

    public IdentityRepository(IIdentityApiClient identityClient)
    {
        _client = identityClient;
    }

    public async Task<RepositoryResult> CreateVerificationCodeAsync(CancellationToken cancellationToken)
    {
        var result = await _client.CreateVerificationCodeAsync(new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new RepositoryResult(result.StatusCode)
            : new RepositoryResult(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<bool>> ValidateVerificationCodeAsync(string code, CancellationToken cancellationToken)
    {
        var result = await _client.ValidateVerificationCodeAsync(code, new CorrelationVector(), cancellationToken);
        // On success the contract's Verified flag becomes the data, so a well-formed response with
        // verified false still counts as a successful call.
        return result.IsSuccessful
            ? new RepositoryResult<bool>(result.StatusCode, result.Data.Verified)
            : new RepositoryResult<bool>(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<bool>> VerificationCodeExistsAsync(CancellationToken cancellationToken)
    {
        var result = await _client.VerificationCodeExistsAsync(new CorrelationVector(), cancellationToken);
        // The client gives only a boolean, so the status codes are set here: 302 with data true
        // when a code exists, and 404 "Not Found" otherwise. A request that failed is therefore
        // also reported as 404, which IdentityModel treats as no code and answers by creating one.
        return result
            ? new RepositoryResult<bool>(302, result)
            : new RepositoryResult<bool>(false, 404, "Not Found");
    }
}
