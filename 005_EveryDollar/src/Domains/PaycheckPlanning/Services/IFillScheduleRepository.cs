/*
 * Fetches fill plans for a start and end date, wrapped in a RepositoryResult with cancellation.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public interface IFillScheduleRepository
{
    Task<RepositoryResult<IEnumerable<FillPlanModel>>> GetPaycheckPlan(DateTime startDate, DateTime endDate, CancellationToken cancellationToken);
}
