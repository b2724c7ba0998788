namespace Lorrivik.SelsaRa.Budget.Client;

/// <summary>
/// Represents the result of a request to the Budget service, with additional data.
/// </summary>
/// <typeparam name="T">The type of data returned by the request.</typeparam>
public class BudgetServiceResult<T>(bool isSuccessful, int statusCode, string? error = null) : BudgetServiceResult(isSuccessful, statusCode, error)
    where T : class
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BudgetServiceResult{T}"/> class.
    /// </summary>
    /// <param name="statusCode">The status code of the response.</param>
    /// <param name="data">The data returned by the request.</param>
    public BudgetServiceResult(int statusCode, T data) : this(true, statusCode)
    {
        // Only this constructor sets Data, so every failure and every result built through the
        // three-argument constructor leaves Data null even when the request was successful.
        Data = data;
    }

    /// <summary>
    /// Gets the data associated with the request result.
    /// </summary>
    public T? Data { get; }

    /// <summary>
    /// Creates a failure result with the specified status code and error message.
    /// </summary>
    /// <param name="statusCode">The HTTP status code of the failure.</param>
    /// <param name="error">The error message describing the failure.</param>
    /// <returns>A new instance of <see cref="BudgetServiceResult{T}"/> representing the failure.</returns>
    public static new BudgetServiceResult<T> Failure(int statusCode, string error)
    {
        // The new modifier hides the base Failure so callers on BudgetServiceResult<T> get a typed
        // result; calling through the base type still returns the non-generic result without Data.
        return new BudgetServiceResult<T>(false, statusCode, error);
    }

    /// <summary>
    /// Creates a failure result with the specified status code and exception.
    /// </summary>
    /// <param name="statusCode">The HTTP status code.</param>
    /// <param name="exception">The exception that caused the failure.</param>
    /// <returns>A new instance of <see cref="BudgetServiceResult{T}"/> representing a failure result.</returns>
    public static new BudgetServiceResult<T> Failure(int statusCode, Exception exception)
    {
        // The full exception text goes into Error here too, and Data stays null.
        return new BudgetServiceResult<T>(false, statusCode, exception.ToString());
    }
}
