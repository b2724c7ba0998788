namespace EveryDollar.Common.Exceptions;

/// <summary>
/// Thrown when a service the app depends on (such as the sign-in provider) answers with an error.
/// </summary>
public class DependencyErrorException : Exception
{
    public DependencyErrorException(string message) : base(message)
    {
    }
}
