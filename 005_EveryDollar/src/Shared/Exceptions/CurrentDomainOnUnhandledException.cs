/*
 * Wraps an exception under the fixed message "CurrentDomainOnUnhandledException" and keeps the
 * original as the inner exception.
 */
namespace EveryDollar.Shared.Exceptions;

public class CurrentDomainOnUnhandledException : Exception
{
    public CurrentDomainOnUnhandledException(Exception e)
        : base("CurrentDomainOnUnhandledException", e)
    {
    }
}
