/*
 * Base exception that keeps an integer status code beside the message, for subclasses to forward
 * to.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetException : Exception
{
	public BudgetException(int statusCode, string message) : base(message) => StatusCode = statusCode;

	public int StatusCode { get; }
}
