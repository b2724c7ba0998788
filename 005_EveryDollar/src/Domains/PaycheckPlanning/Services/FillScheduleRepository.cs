/*
 * Fetches paycheck plan entries for a date range from the budget client and turns each contract
 * into a FillPlanModel inside a RepositoryResult. On failure the client's status code is kept, and
 * the message falls back to a fixed text when the client supplies none. The mapping replaces
 * missing values with defaults, so none of the string fields it sets end up null.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.PaycheckPlanning.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;
using FillPlanModel = EveryDollar.Domains.PaycheckPlanning.Models.FillPlanModel;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public class FillScheduleRepository : IFillScheduleRepository
{
    private readonly IBudgetClient _budgetClient;

    public FillScheduleRepository(IBudgetClient budgetClient)
    {
        _budgetClient = budgetClient;
    }

    public async Task<RepositoryResult<IEnumerable<FillPlanModel>>> GetPaycheckPlan(DateTime startDate, DateTime endDate,
        CancellationToken cancellationToken)
    {
        var result =
            await _budgetClient.GetPaycheckPlanAsync(startDate, endDate, new CorrelationVector(), cancellationToken);

        return result.IsSuccessful
            ? new RepositoryResult<IEnumerable<FillPlanModel>>(result.StatusCode, result.Data!.Select(ToFillPlanModel))
            : RepositoryResult<IEnumerable<FillPlanModel>>.Failure(result.StatusCode,
                result.Error ?? "Unable to get paycheck plan");
    }

    private static FillPlanModel ToFillPlanModel(FillPlanContract contract)
    {
        return new FillPlanModel
        {
            FillRateId = contract.FillRateId,
            FillScheduleId = contract.FillScheduleId ?? string.Empty,
            Date = contract.Date,
            Amount = contract.Amount,
            AvailableAmount = contract.Available,
            PlannedAmount = contract.Group?.Item?.PlannedAmount ?? 0,
            BufferAmount = contract.BufferAmount,
            IsValid = contract.Valid,
            BudgetId = contract.BudgetUuid ?? string.Empty,
            BudgetItemId = contract.Group?.Item?.Id ?? 0,
            BudgetItemType = GetBudgetItemType(contract.Group?.Item),
            BudgetItemLabel = contract.Group?.Item?.Label ?? string.Empty
        };
    }

    /// <summary>
    /// Casts the contract's item type onto BudgetItemType; a null item or a null Type falls back to
    /// Expense, e.g. an entry with no group yields Expense.
    /// </summary>
    private static BudgetItemType GetBudgetItemType(FillPlanBudgetItemContract? item)
    {
        return (BudgetItemType?)item?.Type ?? BudgetItemType.Expense;
    }
}
