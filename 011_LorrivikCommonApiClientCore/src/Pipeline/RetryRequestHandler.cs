using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Uses the <see cref="IRetryPolicy"/> provided, along with other logic, to determine if an API request should be retried.
    /// </summary>
    public class RetryRequestHandler
        : DelegatingHandler
    {
        /// <summary>
        /// Only these status codes trigger a retry. Exceptions, such as timeouts thrown as
        /// TaskCanceledException, pass straight through without a retry.
        /// </summary>
        private static readonly int[] RetryableStatusCodes = new int[]
        {
            (int)HttpStatusCode.RequestTimeout,     // 408
            (int)HttpStatusCode.Conflict,           // 409
            (int)HttpStatusCode.TooManyRequests,    // 429
            (int)HttpStatusCode.ServiceUnavailable, // 503
            (int)HttpStatusCode.GatewayTimeout      // 504
        };

        private readonly IRetryPolicy retryPolicy;
        private readonly IApiClientLogger logger;

        /// <summary>
        /// Creates an instance of <see cref="RetryRequestHandler"/>.
        /// </summary>
        public RetryRequestHandler(IRetryPolicy retryPolicy, IApiClientLogger logger = null)
        {
            this.retryPolicy = retryPolicy ?? throw new ArgumentNullException(nameof(retryPolicy));
            this.logger = logger;
        }

        /// <summary>
        /// <see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var cV = request.GetCorrelationVectorHeader();

            var retryLogContext = new LogRetryContext
            {
                Uri = request.RequestUri,
                Method = request.Method.ToString(),
                Cv = cV
            };

            // Counts completed sends. The first failure gives ShouldRetry the value 1.
            var tries = 0;

            while (true)
            {
                // The same request object is sent again. Earlier responses are disposed before
                // the next attempt.
                var response = await base.SendAsync(request, cancellationToken);

                tries++;

                if (RetryableStatusCodes.Contains((int)response.StatusCode) && retryPolicy.ShouldRetry(tries, out var retryDelay))
                {
                    retryLogContext.StatusCode = (int)response.StatusCode;
                    retryLogContext.RetryDelay = retryDelay;
                    retryLogContext.Tries = tries;

                    // The logger is optional. The same context object is updated and logged on
                    // each retry.
                    this.logger?.RetryRequest(retryLogContext);

                    response.Dispose();

                    // Cancelling while waiting throws instead of returning the last response.
                    await Task.Delay(retryDelay, cancellationToken);

                    // Each retry carries a new vector value so the attempts can be told apart.
                    request.IncrementCorrelationVectorHeader();

                    continue;
                }

                // When retries run out, the last retryable response is returned as-is.
                return response;
            }
        }
    }
}
