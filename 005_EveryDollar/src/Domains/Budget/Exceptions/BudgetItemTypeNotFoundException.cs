/*
 * Plain exception for an unknown budget item type, carrying only the caller's message.
 */
namespace EveryDollar.Domains.Budget.Exceptions;

public class BudgetItemTypeNotFoundException : Exception
{
	public BudgetItemTypeNotFoundException(string message) : base(message)
    {
    }
}
