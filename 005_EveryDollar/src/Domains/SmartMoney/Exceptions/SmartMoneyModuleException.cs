/*
 * Exception type that hands its required error message to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class SmartMoneyModuleException : Exception
{    
    public SmartMoneyModuleException(string error) : base(error)
    {
    }
}
