/*
 * Signals a failed budget item delete, forwarding its status code and message to BudgetException.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetItemDeleteException : BudgetException
{
	public BudgetItemDeleteException(int statusCode, string message) : base(statusCode, message)
	{
	}
}
