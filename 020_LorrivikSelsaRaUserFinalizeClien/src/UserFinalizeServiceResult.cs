namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    using System;
    using System.Net;

    /// <summary>
    /// Represents the result from a UserFinalize Service request.
    /// </summary>
    public class UserFinalizeServiceResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserFinalizeServiceResult"/> class.
        /// </summary>
        /// <param name="isSuccessful">A value indicating whether the call succeeded.</param>
        /// <param name="statusCode">The HTTP status code from the result.</param>
        /// <param name="error">The error message, if any.</param>
        public UserFinalizeServiceResult(bool isSuccessful, int statusCode, string? error = null)
        {
            // StatusCode is either an HTTP code or one of the negative codes in
            // UserFinalizeServiceResultCodes, so it cannot always be read as HTTP.
            IsSuccessful = isSuccessful;
            StatusCode = statusCode;
            // Holds either a reason phrase, an exception message or the full exception text,
            // depending on where it came from.
            Error = error;
        }

        /// <summary>
        /// Gets a value indicating whether the call succeeded.
        /// </summary>
        public bool IsSuccessful { get; }

        /// <summary>
        /// Gets the HTTP status code from the response.
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// Gets the error message, if present, from the result.
        /// </summary>
        public string? Error { get; }

        /// <summary>
        /// Returns a new failure result.
        /// </summary>
        /// <param name="statusCode">Constructs a new HTTP status code for the failure result.</param>
        /// <param name="error">Constructs a new error for the failure result.</param>
        /// <returns>Returns failed result.</returns>
        public static UserFinalizeServiceResult Failure(HttpStatusCode statusCode, string error)
            => new UserFinalizeServiceResult(false, (int)statusCode, error);

        /// <summary>
        /// Returns a new failure result.
        /// </summary>
        /// <param name="statusCode">Constructs a new HTTP status code for the failed result.</param>
        /// <param name="error">Constructs a new error for the failed result.</param>
        /// <returns>Returns failed result.</returns>
        public static UserFinalizeServiceResult Failure(int statusCode, string? error)
            => new UserFinalizeServiceResult(false, statusCode, error);

        /// <summary>
        /// Returns a new failure result.
        /// </summary>
        /// <param name="statusCode">Constructs a new HTTP status code for the failed result.</param>
        /// <param name="exception">Exception that caused the failure.</param>
        /// <returns>Returns failed result.</returns>
        public static UserFinalizeServiceResult Failure(int statusCode, Exception? exception)
            => new UserFinalizeServiceResult(false, statusCode, exception?.ToString());
    }
}
