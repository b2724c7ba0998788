/*
 * Signals a failed budget clone, forwarding its status code and message to BudgetException.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetCloneException : BudgetException
{
    public BudgetCloneException(int statusCode, string message) : base(statusCode, message)
    {
    }
}
