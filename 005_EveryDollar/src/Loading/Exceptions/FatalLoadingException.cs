using System;

namespace EveryDollar.Loading.Exceptions;

/// <summary>
/// Exception that gets thrown when EveryDollar is unable to load due to a fatal error
/// </summary>
public class FatalLoadingException : Exception
{
    public FatalLoadingException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
