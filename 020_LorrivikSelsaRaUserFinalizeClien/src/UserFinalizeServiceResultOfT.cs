namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    using System;

    /// <summary>
    /// Represents the result from a UserFinalize Service request with a strongly typed response body.
    /// </summary>
    /// <typeparam name="T">Represents the body type of the response.</typeparam>
    public class UserFinalizeServiceResult<T> : UserFinalizeServiceResult
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserFinalizeServiceResult{T}"/> class.
        /// </summary>
        /// <param name="isSuccessful">A value indicating whether the call succeeded.</param>
        /// <param name="statusCode">The HTTP status code from the result.</param>
        /// <param name="error">The error message, if any.</param>
        public UserFinalizeServiceResult(bool isSuccessful, int statusCode, string? error = null)
            : base(isSuccessful, statusCode, error)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserFinalizeServiceResult{T}"/> class.
        /// </summary>
        /// <param name="statusCode">The HTTP status code from the result.</param>
        /// <param name="data">The Data from the result.</param>
        public UserFinalizeServiceResult(int statusCode, T data)
            : this(true, statusCode, null)
        {
            // Only this constructor sets Data, so it is non-null only on success. The
            // null-forgiving deserialization can still pass null here, for example when the body
            // is the JSON literal "null".
            this.Data = data;
        }

        /// <summary>
        /// Gets the response body.
        /// </summary>
        public T? Data { get; }

        /// <summary>
        /// Returns a new failure result.
        /// </summary>
        /// <param name="statusCode">Constructs a new HTTP status code for the failed result.</param>
        /// <param name="error">Constructs a new error for the failed result.</param>
        /// <returns>Returns failed result.</returns>
        public static new UserFinalizeServiceResult<T> Failure(int statusCode, string? error)
            => new UserFinalizeServiceResult<T>(false, statusCode, error);

        /// <summary>
        /// Returns a new failure result.
        /// </summary>
        /// <param name="statusCode">Constructs a new HTTP status code for the failed result.</param>
        /// <param name="exception">Exception that caused the failure.</param>
        /// <returns>Returns failed result.</returns>
        public static new UserFinalizeServiceResult<T> Failure(int statusCode, Exception? exception)
            => new UserFinalizeServiceResult<T>(false, statusCode, exception?.ToString());
    }
}
