/*
 * Fetches the dashboard model wrapped in a RepositoryResult.
 */
using EveryDollar.Common;

namespace EveryDollar.Domains.Dashboard.Services;

public interface IDashboardRepository
{
    Task<RepositoryResult<Models.Dashboard>> GetDashboardAsync(CancellationToken cancellationToken);
}
