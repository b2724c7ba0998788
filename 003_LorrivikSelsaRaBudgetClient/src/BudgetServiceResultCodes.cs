namespace Lorrivik.SelsaRa.Budget.Client;

/// <summary>
/// Represents the service result codes for the Budget service.
/// </summary>
public class BudgetServiceResultCodes
{
    /// <summary>
    /// Represents the error result code for an unexpected request failure.
    /// </summary>
    public const int UnexpectedRequestFailure = -1;

    /// <summary>
    /// Represents the error code indicating that the response body is missing.
    /// </summary>
    public const int MissingResponseBody = -10;

    /// <summary>
    /// Represents the error result code for a malformed response body in the Budget service.
    /// </summary>
    public const int MalformedResponseBody = -11;

    /// <summary>
    /// Represents the error result code for an invalid budget ID in the Budget service.
    /// </summary>
    public const int BudgetIdInvalid = -42;
}
