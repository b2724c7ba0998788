/*
 * Signals a failed due date save; it derives from BudgetException, so the status code travels with
 * it.
 */
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.Exceptions;

public class DueDateSaveException : BudgetException
{
    public DueDateSaveException(int statusCode, string message) : base(statusCode, message)
    {
    }
}
