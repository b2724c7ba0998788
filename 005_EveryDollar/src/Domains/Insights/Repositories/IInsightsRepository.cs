/*
 * Fetches insights between a start and end date, wrapped in a RepositoryResult, and the
 * cancellation token is optional.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;
using System.Threading;
using System.Threading.Tasks;
using System;
using EveryDollar.Common;

namespace EveryDollar.Domains.Insights.Repositories;

public interface IInsightsRepository
{
    Task<RepositoryResult<InsightsContract>> GetInsightsAsync(DateTime expectedStartDate, DateTime expectedEndDate, CancellationToken cancellationToken = default);
}
