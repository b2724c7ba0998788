using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Adds an application token to an API request using an "app_token" header.
    /// </summary>
    public class AppTokenAuthenticationHandler
        : DelegatingHandler
    {
        private readonly Func<string> appTokenProvider;

        /// <summary>
        /// Creates an instance of <see cref="AppTokenAuthenticationHandler"/>.
        /// </summary>
        /// <param name="appTokenProvider">A delegate that provides the current application token.</param>
        public AppTokenAuthenticationHandler(Func<string> appTokenProvider)
        {
            this.appTokenProvider = appTokenProvider ?? throw new ArgumentNullException(nameof(appTokenProvider));
        }

        /// <summary>
        /// <see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The provider is called on every send, so the token can change between requests.
            var token = this.appTokenProvider();

            // A header already on the request wins, and an empty token adds nothing.
            if (!string.IsNullOrEmpty(token) && !request.Headers.Contains("app_token"))
            {
                request.Headers.TryAddWithoutValidation("app_token", token);
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
