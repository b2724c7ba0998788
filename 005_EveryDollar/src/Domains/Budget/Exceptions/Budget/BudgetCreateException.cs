/*
 * Signals a failed budget create, forwarding its status code and message to BudgetException.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetCreateException : BudgetException
{
    public BudgetCreateException(int statusCode, string message) : base(statusCode, message)
    {
    }
}
