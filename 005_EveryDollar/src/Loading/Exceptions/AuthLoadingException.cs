using System;

namespace EveryDollar.Loading.Exceptions;

/// <summary>
/// Exception that gets thrown when EveryDollar is unable to load due to an authentication error
/// </summary>
public class AuthLoadingException : Exception
{
    public AuthLoadingException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
