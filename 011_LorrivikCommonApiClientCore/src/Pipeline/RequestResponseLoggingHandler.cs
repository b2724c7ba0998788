using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Uses an <see cref="IApiClientLogger"/> implementation to log information about HTTP requests and responses.
    /// </summary>
    public class RequestResponseLoggingHandler
        : DelegatingHandler
    {
        private readonly IApiClientLogger logger;
        private readonly BodyLoggingLevel bodyLoggingLevel;

        /// <summary>
        /// Creates an instance of <see cref="RequestResponseLoggingHandler"/>.
        /// </summary>
        /// <param name="logger">The <see cref="IApiClientLogger"/> logger.</param>
        /// <param name="bodyLogging">Determines whether the request or response body (or both) should be logged.</param>
        public RequestResponseLoggingHandler(IApiClientLogger logger, BodyLoggingLevel bodyLogging = BodyLoggingLevel.Disabled)
        {
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.bodyLoggingLevel = bodyLogging;
        }

        /// <summary>
        /// <see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var cV = request.GetCorrelationVectorHeader();
            var requestUri = request.RequestUri;
            var requestMethod = request.Method.ToString();

            // Request logging happens before the send. Reading the body first buffers it, so it
            // can still be sent afterwards.
            this.logger.SendRequest(new LogRequestContext
            {
                Uri = requestUri,
                Method = requestMethod,
                Body = bodyLoggingLevel.HasFlag(BodyLoggingLevel.RequestBody) ? await request.SafeGetBodyAsync() : null,
                Cv = cV
            });

            // The same URI, method and vector are reused, so a vector incremented further down the
            // pipeline is not reflected here.
            var responseLog = new LogResponseContext { Uri = requestUri, Method = requestMethod, Cv = cV };

            // The duration reported to the logger covers both the HTTP send and the
            // reading of the response content.
            var timer = Stopwatch.StartNew();

            try
            {
                var response = await base.SendAsync(request, cancellationToken);
                responseLog.Succeeded = response.IsSuccessStatusCode;
                responseLog.StatusCode = (int)response.StatusCode;
                responseLog.Body = bodyLoggingLevel.HasFlag(BodyLoggingLevel.ResponseBody) ? await response.SafeGetBodyAsync() : null;
                return response;
            }
            catch (Exception ex)
            {
                responseLog.Succeeded = false;
                responseLog.Exception = ex;

                // The exception is logged and then rethrown, so callers still see the failure.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so every request gets exactly one completion
                // log.
                timer.Stop();
                responseLog.LatencyMs = timer.ElapsedMilliseconds;
                this.logger.RequestComplete(responseLog);
            }
        }
    }
}
