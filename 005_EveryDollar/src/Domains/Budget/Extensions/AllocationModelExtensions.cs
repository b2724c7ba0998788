/*
 * Converts a budget-service allocation contract into the app's allocation model by copying each
 * field, with the contract's two identifiers formatted as strings.
 */
using EveryDollar.Shared.Allocations.Models;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Extensions;

public static class AllocationModelExtensions
{
    public static AllocationModel ToModel(this AllocationContract contract)
    {
        return new AllocationModel
        {
            Id = $"{contract.Id}",
            BudgetId = contract.BudgetId,
            BudgetItemId = $"{contract.BudgetItemId}",
            Amount = contract.Amount,
            Date = contract.Date,
            Label = contract.Label,
            Merchant = contract.Merchant,
            TransactionId = contract.TransactionId
        };
    }
}
