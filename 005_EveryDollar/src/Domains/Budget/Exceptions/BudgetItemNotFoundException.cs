/*
 * Raised when an item ID is not part of the given budget; the message names both IDs.
 */
namespace EveryDollar.Domains.Budget.Exceptions;

public class BudgetItemNotFoundException : Exception
{
	public BudgetItemNotFoundException(string budgetId, string budgetItemId) : base($"The Item ID: {budgetItemId} does not belong to the Budget with ID: {budgetId}!")
    {
    }
}
