/*
 * Exception type that passes its required error text to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class MissingQuestionException : Exception
{    
    public MissingQuestionException(string error) : base(error)
    {
    }
}
