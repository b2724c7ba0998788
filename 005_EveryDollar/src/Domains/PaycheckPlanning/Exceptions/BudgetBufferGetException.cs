/*
 * Exception that only passes a message to the base Exception.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Exceptions;

public class BudgetBufferGetException : Exception
{
    public BudgetBufferGetException(string message)
        : base(message)
    {
    }
}
