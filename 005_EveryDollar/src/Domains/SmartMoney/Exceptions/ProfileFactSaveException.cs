/*
 * Exception type carrying a caller-supplied error message through to Exception.
 */
namespace EveryDollar.Domains.SmartMoney.Exceptions;

public class ProfileFactSaveException : Exception
{    
    public ProfileFactSaveException(string error) : base(error)
    {
    }
}
