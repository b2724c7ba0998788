/*
 * Fetches insights for a date range through the budget client and turns the client's response into
 * a repository result.
 */
using System.Threading;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;
using Microsoft.CorrelationVector;
using EveryDollar.Common;

namespace EveryDollar.Domains.Insights.Repositories
{
    public class InsightsRepository : IInsightsRepository
    {
        private IBudgetClient _budgetClient;

        public InsightsRepository(IBudgetClient budgetClient)
        {
            _budgetClient = budgetClient;
        }

        public async Task<RepositoryResult<InsightsContract>> GetInsightsAsync(DateTime expectedStartDate, DateTime expectedEndDate, CancellationToken cancellationToken = default)
        {
            // A new correlation vector is created for every request.
            var budgetClientResult = await _budgetClient.GetInsightsByDateRangeAsync(expectedStartDate, expectedEndDate, new CorrelationVector(), cancellationToken);

            // Success carries the status code and data, and failure carries the status code and
            // the client's error.
            return budgetClientResult.IsSuccessful
                ? new RepositoryResult<InsightsContract>(budgetClientResult.StatusCode, budgetClientResult.Data)
                : RepositoryResult<InsightsContract>.Failure(budgetClientResult.StatusCode, budgetClientResult.Error);
        }
    }
}
