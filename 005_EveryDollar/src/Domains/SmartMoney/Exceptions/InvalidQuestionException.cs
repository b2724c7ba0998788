/*
 * Exception type that forwards a caller-supplied error message to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class InvalidQuestionException : Exception
{    
    public InvalidQuestionException(string error) : base(error)
    {
    }
}
