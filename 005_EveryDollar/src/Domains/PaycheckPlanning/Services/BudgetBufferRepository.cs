/*
 * Wraps the budget client's buffer calls so that callers receive RepositoryResult values holding
 * domain BudgetBuffer objects instead of client contracts. Reading and create-or-update follow the
 * same path: call the client, then map the returned contract on success. On failure the client's
 * status code is passed through, with the client's error text or a fixed fallback message.
 */
using EveryDollar.Common;
using EveryDollar.Domains.PaycheckPlanning.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public class BudgetBufferRepository : IBudgetBufferRepository
{
    private readonly IBudgetClient _budgetClient;

    public BudgetBufferRepository(IBudgetClient budgetClient)
    {
        _budgetClient = budgetClient;
    }

    public async Task<RepositoryResult<BudgetBuffer>> GetBudgetBuffer(
        string budgetId,
        CancellationToken cancellationToken)
    {
        // A new CorrelationVector is created for every request, so no two calls share one.
        var result = await _budgetClient.GetBufferAsync(budgetId, new CorrelationVector(), cancellationToken);

        return result.IsSuccessful
            ? new RepositoryResult<BudgetBuffer>(result.StatusCode, ToBudgetBuffer(result.Data!))
            : RepositoryResult<BudgetBuffer>.Failure(result.StatusCode, result.Error ?? "Unable to get budget buffer");
    }

    public async Task<RepositoryResult<BudgetBuffer>> SetBudgetBuffer(
        string budgetId,
        decimal amount,
        CancellationToken cancellationToken)
    {
        var result = await _budgetClient.CreateOrUpdateBufferAsync(budgetId, amount, new CorrelationVector(), cancellationToken);

        return result.IsSuccessful
            ? new RepositoryResult<BudgetBuffer>(result.StatusCode, ToBudgetBuffer(result.Data!))
            : RepositoryResult<BudgetBuffer>.Failure(result.StatusCode, result.Error ?? "Unable to set budget buffer");
    }

    /// <summary>
    /// Only the amount and the budget id are carried over, passed in that order to the BudgetBuffer
    /// constructor.
    /// </summary>
    private static BudgetBuffer ToBudgetBuffer(BufferContract buffer)
    {
        return new BudgetBuffer(buffer.BufferAmount, buffer.BudgetId);
    }
}
