/*
 * Thrown when a budget is missing; it derives from Exception, so it carries no StatusCode.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetDoesNotExistException : Exception
{
	public BudgetDoesNotExistException() : base("The Budget does not exist")
	{
	}
}
