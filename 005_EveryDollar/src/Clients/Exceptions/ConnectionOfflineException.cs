/*
 * Thrown by HttpClientBase when a failed request's message says the device is offline. It carries
 * the status code, request URI, response body and correlation vector. A null URI becomes
 * "Unknown", a null body becomes an empty string, and a null vector becomes a new one.
 */
using Microsoft.CorrelationVector;

namespace EveryDollar.Clients.Exceptions
{
    public class ConnectionOfflineException : HttpRequestException
    {
        public CorrelationVector CorrelationVector { get; }
        public string ResponseContent { get; }
        public string RequestUri { get; }

        public ConnectionOfflineException(
            string message,
            System.Net.HttpStatusCode? statusCode,
            string? requestUri,
            string? responseContent,
            CorrelationVector? correlationVector)
            : base(message, null, statusCode)
        {
            RequestUri = requestUri ?? "Unknown";
            ResponseContent = responseContent ?? string.Empty;
            CorrelationVector = correlationVector ?? new CorrelationVector();
        }
    }
}
