/*
 * Repository over debt snowball data, offering load, baseline and the two recommendation
 * simulations, each returning a RepositoryResult of the domain DebtSnowball. Unlike
 * IDebtSnowballApiClient, its calls take no correlation vector, and it has no debt update.
 */
using EveryDollar.Common;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Services;

public interface IDebtSnowballRepository
{
    Task<RepositoryResult<Models.DebtSnowball>> LoadAsync(CancellationToken cancellationToken);

    Task<RepositoryResult<Models.DebtSnowball>> GetBaselineDebtSnowballAsync(CancellationToken cancellationToken);

    Task<RepositoryResult<Models.DebtSnowball>> SimulateDebtSnowballUsingAllRecommendationsAsync(CancellationToken cancellationToken);

    Task<RepositoryResult<Models.DebtSnowball>> SimulateDebtSnowballUsingCommittedRecommendationsAsync(CancellationToken cancellationToken);
}
