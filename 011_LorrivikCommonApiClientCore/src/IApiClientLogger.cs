namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Interface for tracing/logging support for HTTP requests sent through the pipeline handlers.
    /// </summary>
    public interface IApiClientLogger
    {
        /// <summary>
        /// Logs the request being sent.
        /// </summary>
        /// <param name="ctx">Contains the logging information when the request was emitted.</param>
        public void SendRequest(LogRequestContext ctx);

        /// <summary>
        /// Logs the response received.
        /// </summary>
        /// <param name="ctx">Contains the logging information for when the response was received.</param>
        public void RequestComplete(LogResponseContext ctx);

        /// <summary>
        /// Logs a request being retried by <see cref="Pipeline.RetryRequestHandler"/>.
        /// </summary>
        /// <param name="ctx">Contains the logging information for when the request was retried.</param>
        public void RetryRequest(LogRetryContext ctx);
    }
}
