namespace Lorrivik.UserPreferenceService.Client;

/// <summary>
/// Non-generic result for call outcomes.
/// </summary>
public class UserPreferenceServiceResult
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserPreferenceServiceResult"/> class.
    /// </summary>
    /// <param name="isSuccessful">result.</param>
    /// <param name="statusCode">HTTP status code.</param>
    /// <param name="error">Error details.</param>
    protected UserPreferenceServiceResult(bool isSuccessful, int statusCode, string error)
    {
        // Error is null on success and set on failure.
        IsSuccessful = isSuccessful;
        // Holds an HTTP status on responses, or a negative code from
        // UserPreferenceServiceResultCodes when no usable response arrived.
        StatusCode = statusCode;
        Error = error;
    }

    /// <summary>
    /// Gets a value indicating whether the result is success or not.
    /// </summary>
    public bool IsSuccessful { get; }

    /// <summary>
    /// Gets HTTP status code.
    /// </summary>
    public int StatusCode { get; }

    /// <summary>
    /// Gets error details.
    /// </summary>
    public string? Error { get; }
}

/// <summary>
/// Result for call outcomes.
/// </summary>
/// <typeparam name="T">The result object type.</typeparam>
public class UserPreferenceServiceResult<T> : UserPreferenceServiceResult where T : class
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserPreferenceServiceResult{T}"/> class.
    /// </summary>
    /// <param name="isSuccessful">result success indicator.</param>
    /// <param name="statusCode">HTTP status code.</param>
    /// <param name="error">error result.</param>
    public UserPreferenceServiceResult(bool isSuccessful, int statusCode, string? error)
        : base(isSuccessful, statusCode, error)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPreferenceServiceResult{T}"/> class representing success.
    /// </summary>
    /// <param name="statusCode">HTTP status code.</param>
    /// <param name="data">The result object.</param>
    public UserPreferenceServiceResult(int statusCode, T data)
        : this(isSuccessful: true, statusCode, null)
    {
        // Data is set only on this success path; failure results leave it null.
        Data = data;
    }

    /// <summary>
    /// Gets the result object.
    /// </summary>
    public T? Data { get; }

    /// <summary>
    /// Create a failure result from error data.
    /// </summary>
    /// <param name="statusCode">HTTP status code.</param>
    /// <param name="error">Details about error.</param>
    /// <returns>Failed result.</returns>
    public static UserPreferenceServiceResult<T> Failure(int statusCode, string? error)
        => new (isSuccessful: false, statusCode, error);

    /// <summary>
    /// Create a failure result from an exception.
    /// </summary>
    /// <param name="statusCode">HTTP status code.</param>
    /// <param name="exception">Exception.</param>
    /// <returns>Failed result.</returns>
    public static UserPreferenceServiceResult<T> Failure(int statusCode, Exception? exception)
        => new (isSuccessful: false, statusCode, exception?.ToString());
}
