using System;
using Microsoft.CorrelationVector;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Contextual information with regard to HTTP requests/responses.
    /// </summary>
    public abstract class LogContext
    {
        /// <summary>
        /// The URI of the request.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// The request method.
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// The correlation vector of the request.
        /// </summary>
        public CorrelationVector Cv { get; set; }
    }

    /// <summary>
    /// Contextual information with regard to HTTP requests.
    /// </summary>
    public class LogRequestContext
        : LogContext
    {
        /// <summary>
        /// The body of the HTTP request.
        /// </summary>
        public string Body { get; set; }
    }

    /// <summary>
    /// Contextual information with regard to HTTP responses.
    /// </summary>
    public class LogResponseContext
        : LogContext
    {
        /// <summary>
        /// Gets or sets a value indicating if the response was successful.
        /// </summary>
        public bool Succeeded { get; set; }

        /// <summary>
        /// Gets or sets the status code of the response.
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the latency of the request.
        /// </summary>
        public long LatencyMs { get; set; }

        /// <summary>
        /// Gets or sets the body of the HTTP response.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the exception, if one was emitted during the request.
        /// </summary>
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Contextual information with regard to retrying an HTTP request.
    /// </summary>
    public class LogRetryContext
        : LogContext
    {
        /// <summary>
        /// Gets or sets the status code of the response.
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the number of retries attempted.
        /// </summary>
        public int Tries { get; set; }

        /// <summary>
        /// The duration of the retry delay.
        /// </summary>
        public TimeSpan RetryDelay { get; set; }
    }
}
