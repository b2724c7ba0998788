

/*
 * Exception for a failed snowball debt creation, carrying a status code, a message and a
 * BudgetItemErrorCode that is null when omitted.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class SnowballDebtCreateException : BudgetException
{
    public SnowballDebtCreateException(int statusCode, string message, BudgetItemErrorCode? errorCode = null)
        : base(statusCode, message) => ErrorCode = errorCode;

    public BudgetItemErrorCode? ErrorCode { get; }
}
