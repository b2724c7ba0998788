/*
 * Fetches the dashboard from the mobile backend client and wraps it in a repository result for the
 * model layer.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Dashboard.Extensions;
using Lorrivik.SelsaRa.MobileBff.Client;


namespace EveryDollar.Domains.Dashboard.Services;

public class DashboardRepository : IDashboardRepository
{
    private readonly IBffClient _bffClient;

    public DashboardRepository(IBffClient bffClient)
    {
        _bffClient = bffClient;
    }

    public async Task<RepositoryResult<Models.Dashboard>> GetDashboardAsync(CancellationToken cancellationToken)
    {
        var result = await _bffClient.GetDashboardAsync(new(), cancellationToken);

        // Success maps the contract to the domain model, dropping unknown components; failure
        // passes false, the status code and the error with no data, and DashboardModel checks
        // IsSuccessful before reading Data.
        return result.IsSuccessful
            ? new RepositoryResult<Models.Dashboard>(result.StatusCode, result.Data.ToModel())
            : new RepositoryResult<Models.Dashboard>(false, result.StatusCode, result.Error);
    }
}
