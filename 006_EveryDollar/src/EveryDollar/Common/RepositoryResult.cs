namespace EveryDollar.Common;

/// <summary>
/// Outcome of a repository call: success with the HTTP status, or failure with the status and the
/// error text. Same shape as the BFF client's result.
/// </summary>
public class RepositoryResult
{
    public RepositoryResult(int statusCode)
        : this(true, statusCode, null)
    {
    }

    public RepositoryResult(bool isSuccessful, int statusCode, string? error)
    {
        IsSuccessful = isSuccessful;
        StatusCode = statusCode;
        Error = error;
    }

    public bool IsSuccessful { get; }
    public int StatusCode { get; }
    public string? Error { get; }

    public static RepositoryResult Failure(int statusCode, string? error) => new(false, statusCode, error);

    /// <summary>
    /// The full exception text becomes the error.
    /// </summary>
    public static RepositoryResult Failure(int statusCode, Exception? exception) => new(false, statusCode, exception?.ToString());
}

public class RepositoryResult<T> : RepositoryResult
{
    public RepositoryResult(bool isSuccessful, int statusCode, string? error)
        : base(isSuccessful, statusCode, error)
    {
    }

    /// <summary>
    /// Only a success carries data.
    /// </summary>
    public RepositoryResult(int statusCode, T data)
        : base(true, statusCode, null)
    {
        Data = data;
    }

    public T Data { get; }

    public new static RepositoryResult<T> Failure(int statusCode, string? error) => new(false, statusCode, error);

    public new static RepositoryResult<T> Failure(int statusCode, Exception? exception) => new(false, statusCode, exception?.ToString());
}
