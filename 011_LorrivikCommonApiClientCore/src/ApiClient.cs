using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Abstract ApiClient class.
    /// </summary>
    public abstract class ApiClient
    {
        private HttpClient httpClient;
        private TimeSpan requestTimeout;

        /// <summary>
        /// Builds a fresh client from the config, then lets the configurator add handlers, headers
        /// or a request handler. A null BaseUri leaves the base address unset, and a null
        /// configurator is allowed.
        /// </summary>
        public void ConfigureClient(ApiClientConfig clientConfig, Action<HttpClientBuilder> configurator)
        {
            var builder = new HttpClientBuilder();

            if (clientConfig.BaseUri != null)
            {
                builder.WithBaseUri(clientConfig.BaseUri);
            }

            configurator?.Invoke(builder);

            // Calling this again replaces the client. The old one is not disposed here.
            this.httpClient = builder.Build();
            this.requestTimeout = clientConfig.DefaultRequestTimeout;
        }

        /// <summary>
        /// Sends an HTTP request and returns the response as async operation.
        /// </summary>
        /// <param name="request">The HttpRequestMessage to send.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Returns an ApiClientResult as an async operation.</returns>
        protected async Task<ApiClientResult> SendAsync(HttpRequestMessage request, CancellationToken token = default)
        {
            // The timeout only applies when the caller passes no token. A caller token takes its
            // place entirely, so that call has no timeout.
            var timeoutTokenSource = new CancellationTokenSource(this.requestTimeout);

            try
            {
                return new ApiClientResult(await this.httpClient.SendAsync(request, token != CancellationToken.None ? token : timeoutTokenSource.Token));
            }
            catch (Exception ex)
            {
                return new ApiClientResult(ex);
            }
        }
    }
}
