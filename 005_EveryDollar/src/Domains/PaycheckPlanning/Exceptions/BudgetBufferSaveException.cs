/*
 * Exception that only passes a message to the base Exception.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Exceptions;

public class BudgetBufferSaveException : Exception
{
    public BudgetBufferSaveException(string message)
        : base(message)
    {
    }
}
