using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Adds a JSON Web Token (JWT) to an API request using a Bearer authentication scheme.
    /// </summary>
    public class JwtAuthenticationHandler : DelegatingHandler
    {
        private const string BearerScheme = "Bearer";
        private readonly Func<Task<string>> jwtTokenProvider;

        /// <summary>
        /// Creates an instance of <see cref="JwtAuthenticationHandler"/>.
        /// </summary>
        /// <param name="jwtTokenProvider">A delegate that provides the current JWT.</param>
        public JwtAuthenticationHandler(Func<string> jwtTokenProvider)
        {
            // Checked here, but the async factory passes its delegate on without a null check.
            if (jwtTokenProvider == null)
            {
                throw new ArgumentNullException(nameof(jwtTokenProvider));
            }

            // A synchronous provider is wrapped so that both constructors share one async path.
            this.jwtTokenProvider = () => Task.FromResult(jwtTokenProvider());
        }

        private JwtAuthenticationHandler(Func<Task<string>> jwtTokenProvider)
        {
            this.jwtTokenProvider = jwtTokenProvider;
        }

        /// <summary>
        /// Provides a <see cref="JwtAuthenticationHandler"/> instance that uses an async JWT provider.
        /// </summary>
        /// <param name="jwtTokenProvider">An async JWT provider.</param>
        /// <returns>A <see cref="JwtAuthenticationHandler"/> instance.</returns>
        public static JwtAuthenticationHandler WithTokenAsyncFrom(Func<Task<string>> jwtTokenProvider)
        {
            return new JwtAuthenticationHandler(async () => await jwtTokenProvider());
        }

        /// <summary>
        /// Provides a <see cref="JwtAuthenticationHandler"/> instance that reads the JWT from a <see cref="JwtTokenProvider"/>.
        /// </summary>
        public static JwtAuthenticationHandler WithTokenFrom(JwtTokenProvider jwtTokenProvider) => new JwtAuthenticationHandler(() => jwtTokenProvider());

        /// <summary>
        /// <see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Called on every send, including each retry if this handler sits inside the retry
            // handler.
            var token = await this.jwtTokenProvider();

            // An existing Authorization header is never overwritten.
            if (!string.IsNullOrEmpty(token) && request.Headers.Authorization == null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue(BearerScheme, token);
            }

            return await base.SendAsync(request, cancellationToken);
        }
    }
}
