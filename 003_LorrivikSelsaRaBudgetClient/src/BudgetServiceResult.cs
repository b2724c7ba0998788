using System.Net;

namespace Lorrivik.SelsaRa.Budget.Client;

/// <summary>
/// The BudgetServiceResult class represents the result of a request made to the Budget service.
/// </summary>
public class BudgetServiceResult(bool isSuccessful, int statusCode, string? error = null)
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BudgetServiceResult"/> class.
    /// </summary>
    /// <param name="statusCode">The status code.</param>
    public BudgetServiceResult(int statusCode) : this(true, statusCode)
    {
    }

    /// <summary>
    /// Gets a value indicating whether the request was successful.
    /// </summary>
    public bool IsSuccessful { get; } = isSuccessful;

    /// <summary>
    /// Gets the status code of the response.
    /// </summary>
    public int StatusCode { get; } = statusCode;

    /// <summary>
    /// Gets the error message if the request was not successful.
    /// </summary>
    public string? Error { get; } = error;

    /// <summary>
    /// Creates a failure result with the specified status code and error message.
    /// </summary>
    /// <param name="statusCode">The HTTP status code of the failed request.</param>
    /// <param name="error">The error message associated with the failed request.</param>
    /// <returns>A <see cref="BudgetServiceResult"/> instance representing a failed request.</returns>
    public static BudgetServiceResult Failure(HttpStatusCode statusCode, string error)
    {
        // The enum is cast to its numeric value, so a result built from HttpStatusCode.NotFound
        // carries 404, the same as the int overload would with 404.
        return new BudgetServiceResult(false, (int)statusCode, error);
    }

    /// <summary>
    /// Creates a failure result with the specified status code and error message.
    /// </summary>
    /// <param name="statusCode">The HTTP status code of the failure.</param>
    /// <param name="error">The error message describing the failure.</param>
    /// <returns>A <see cref="BudgetServiceResult"/> instance representing the failure result.</returns>
    public static BudgetServiceResult Failure(int statusCode, string error)
    {
        // Negative codes from BudgetServiceResultCodes pass through unchanged, so StatusCode can
        // hold either an HTTP status or one of those client-side codes.
        return new BudgetServiceResult(false, statusCode, error);
    }

    /// <summary>
    /// Creates a failure result with the specified status code and exception.
    /// </summary>
    /// <param name="statusCode">The HTTP status code.</param>
    /// <param name="exception">The exception that caused the failure.</param>
    /// <returns>A <see cref="BudgetServiceResult"/> instance representing a failure result.</returns>
    public static BudgetServiceResult Failure(int statusCode, Exception exception)
    {
        // Exception.ToString keeps the type, message, stack trace and inner exceptions in Error,
        // so the text can be long and is not meant as a user-facing message.
        return new BudgetServiceResult(false, statusCode, exception.ToString());
    }
}
