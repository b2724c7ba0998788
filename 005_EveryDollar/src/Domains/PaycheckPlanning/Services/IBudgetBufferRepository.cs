/*
 * Reads and writes a budget buffer per budget id, and each call returns a BudgetBuffer in a
 * RepositoryResult. The setter's amount parameter is named in cents.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public interface IBudgetBufferRepository
{
    Task<RepositoryResult<BudgetBuffer>> GetBudgetBuffer(string budgetId, CancellationToken cancellationToken);

    Task<RepositoryResult<BudgetBuffer>> SetBudgetBuffer(string budgetId, decimal amountCents, CancellationToken cancellationToken);
}
