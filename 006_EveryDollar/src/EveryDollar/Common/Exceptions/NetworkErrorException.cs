namespace EveryDollar.Common.Exceptions;

/// <summary>
/// Thrown when a call could not reach the network, so callers can show a connection message.
/// </summary>
public class NetworkErrorException : Exception
{
    public NetworkErrorException() : base()
    {
    }

    public NetworkErrorException(string message) : base(message)
    {
    }
}
