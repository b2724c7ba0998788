/*
 * Wraps the debt snowball API client and turns its results into repository results that hold
 * mapped models. Each method sends one request under a fresh correlation vector. On success it
 * converts the contract with ToModel and keeps the status code. On failure it passes the status
 * code and error message through without touching the data.
 */
using EveryDollar.Common;
using EveryDollar.Shared.DebtSnowball.ApiClient;
using EveryDollar.Shared.DebtSnowball.Extensions;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Services;

public class DebtSnowballRepository : IDebtSnowballRepository
{
    private readonly IDebtSnowballApiClient _snowballApiClient;

    public DebtSnowballRepository(IDebtSnowballApiClient snowballApiClient)
    {
        _snowballApiClient = snowballApiClient;
    }

    public async Task<RepositoryResult<Models.DebtSnowball>> LoadAsync(CancellationToken cancellationToken)
    {
        // Each call starts its own new correlation vector instead of taking one from the caller.
        var result = await _snowballApiClient.GetOrCreateDebtSnowballAsync(new(), cancellationToken);
        // Data is dereferenced with the null-forgiving operator, so a successful result is
        // expected to carry a contract; on failure a missing error message becomes an empty
        // string.
        return result.IsSuccessful
            ? new RepositoryResult<Models.DebtSnowball>(result.StatusCode, result.Data!.ToModel())
            : RepositoryResult<Models.DebtSnowball>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }

    /// <summary>
    /// This follows the same flow as LoadAsync but calls the baseline endpoint; the two simulate
    /// methods below differ only in which client call they make.
    /// </summary>
    public async Task<RepositoryResult<Models.DebtSnowball>> GetBaselineDebtSnowballAsync(CancellationToken cancellationToken)
    {
        var result = await _snowballApiClient.GetBaselineDebtSnowballAsync(new(), cancellationToken);
        return result.IsSuccessful
            ? new RepositoryResult<Models.DebtSnowball>(result.StatusCode, result.Data!.ToModel())
            : RepositoryResult<Models.DebtSnowball>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }

    public async Task<RepositoryResult<Models.DebtSnowball>> SimulateDebtSnowballUsingAllRecommendationsAsync(CancellationToken cancellationToken)
    {
        var result = await _snowballApiClient.SimulateDebtSnowballUsingAllRecommendationsAsync(new(), cancellationToken);
        return result.IsSuccessful
            ? new RepositoryResult<Models.DebtSnowball>(result.StatusCode, result.Data!.ToModel())
            : RepositoryResult<Models.DebtSnowball>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }

    public async Task<RepositoryResult<Models.DebtSnowball>> SimulateDebtSnowballUsingCommittedRecommendationsAsync(CancellationToken cancellationToken)
    {
        var result = await _snowballApiClient.SimulateDebtSnowballUsingCommittedRecommendationsAsync(new(), cancellationToken);
        return result.IsSuccessful
            ? new RepositoryResult<Models.DebtSnowball>(result.StatusCode, result.Data!.ToModel())
            : RepositoryResult<Models.DebtSnowball>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }
}
