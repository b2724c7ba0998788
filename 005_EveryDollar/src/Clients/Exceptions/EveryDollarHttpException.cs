/*
 * Thrown by HttpClientBase for every failed request that is not an offline failure. It holds the
 * status code, the request URI, the response body and the correlation vector of that request.
 */
using System.Net;
using Microsoft.CorrelationVector;

namespace EveryDollar.Clients.Exceptions
{
    /// <summary>
    /// Custom HTTP exception that includes the correlation vector of the request
    /// </summary>
    public class EveryDollarHttpException : HttpRequestException
    {
        public CorrelationVector CorrelationVector { get; }
        public string ResponseContent { get; }
        public string RequestUri { get; }

        public EveryDollarHttpException(
            string message,
            HttpStatusCode? statusCode,
            string? requestUri,
            string? responseContent,
            CorrelationVector? correlationVector)
            : base(message, null, statusCode)
        {
            // Null inputs become "Unknown", an empty string and a new correlation vector, so these
            // properties are never null.
            RequestUri = requestUri ?? "Unknown";
            ResponseContent = responseContent ?? string.Empty;
            CorrelationVector = correlationVector ?? new CorrelationVector();
        }
    }
}
