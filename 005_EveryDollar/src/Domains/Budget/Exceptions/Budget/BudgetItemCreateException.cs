/*
 * Budget item creation failure with a status code and an optional BudgetItemErrorCode, which stays
 * null when the caller passes none.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetItemCreateException : BudgetException
{
	public BudgetItemCreateException(
		int statusCode,
		string message,
		BudgetItemErrorCode? errorCode = null) : base(statusCode, message) => ErrorCode = errorCode;

	public BudgetItemErrorCode? ErrorCode { get; }
}
