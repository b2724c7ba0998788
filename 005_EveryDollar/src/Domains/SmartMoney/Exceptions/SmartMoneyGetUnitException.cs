/*
 * Exception type whose only constructor forwards an error string to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class SmartMoneyGetUnitException : Exception
{    
    public SmartMoneyGetUnitException(string error) : base(error)
    {
    }
}
