using System.Net;

namespace EveryDollar.Shared.BffClient;

/// <summary>
/// Result of a BFF API client operation.
/// </summary>
public class BffClientResult
{
    /// <summary>
    /// Initializes a new instance with success status.
    /// </summary>
    public BffClientResult(int statusCode)
    {
        // This constructor leaves Error null.
        IsSuccessful = true;
        StatusCode = statusCode;
    }

    /// <summary>
    /// Initializes a new instance with success or failure status.
    /// </summary>
    public BffClientResult(bool isSuccessful, int statusCode, string error)
    {
        IsSuccessful = isSuccessful;
        StatusCode = statusCode;
        Error = error;
    }

    /// <summary>
    /// Holds an HTTP status, or a negative code set by ApiClientResultExtensions: -1 network or
    /// read error, -10 missing body, -11 invalid JSON.
    /// </summary>
    public int StatusCode { get; }
    public bool IsSuccessful { get; }
    public string Error { get; }

    public static BffClientResult Failure(HttpStatusCode statusCode, string error)
    {
        return new BffClientResult( false, ( int )statusCode, error );
    }
    
    public static BffClientResult Failure(int statusCode, string error)
    {
        return new BffClientResult( false, statusCode, error );
    }
    /// <summary>
    /// Stores the full exception text, stack trace included, as the error.
    /// </summary>
    public static BffClientResult Failure(int statusCode, Exception exception)
    {
        return new BffClientResult( false, statusCode, exception.ToString() );
    }
}
