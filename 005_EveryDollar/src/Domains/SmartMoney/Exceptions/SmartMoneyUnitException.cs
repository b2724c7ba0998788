/*
 * Exception type that requires an error message and passes it to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class SmartMoneyUnitException : Exception
{    
    public SmartMoneyUnitException(string error) : base(error)
    {
    }
}
