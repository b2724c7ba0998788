/*
 * Sends a user's access token to a remote service over HTTPS and returns the parsed outcome. The
 * constructor checks the host name, stores the injected collaborators and gives ConfigurePipeline
 * to the base class as a callback that sets default headers and chains the user-agent, retry,
 * logging and caller-supplied handlers. FinalizeAccessTokenAsync posts the token with the
 * correlation vector attached, then passes the raw result to ToResultAsync, which yields either a
 * FinalizeContract or failure details.
 */
namespace Lorrivik.SelsaRa.UserFinalize.Client.Clients
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using global::Microsoft.CorrelationVector;
    using Lorrivik.Common.ApiClient.Core;
    using Lorrivik.Common.ApiClient.Core.Pipeline;
    using Lorrivik.SelsaRa.UserFinalize.Client.Contract;

    /// <summary>
    /// User Finalize Client Implementation.
    /// </summary>
    public class UserFinalizeClient : ApiClient, IUserFinalizeClient
    {
        private readonly IRetryPolicy retryPolicy;
        private readonly IApiClientLogger clientLogger;
        private readonly IUserAgentAttributesProvider userAgentAttributesProvider;
        private readonly HttpMessageHandler requestHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserFinalizeClient"/> class.
        /// </summary>
        /// <param name="clientConfig">Configuration for the Client.</param>
        /// <param name="retryPolicy">Retry Policy.</param>
        /// <param name="clientLogger">Client Logger.</param>
        /// <param name="userAgentAttributesProvider">User Agent attributes.</param>
        /// <param name="requestHandler">Handle the HTTP requests.</param>
        public UserFinalizeClient(
            UserFinalizeServiceClientConfig clientConfig,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            IUserAgentAttributesProvider userAgentAttributesProvider,
            HttpMessageHandler requestHandler)
        {
            // The host name is the only config value checked; a null or empty one stops
            // construction before any field is set or the client is configured.
            if (string.IsNullOrEmpty(clientConfig.HostName))
            {
                throw new ArgumentException("Invalid Hostname in the config", nameof(clientConfig));
            }

            // ConfigurePipeline reads these fields, so they are assigned before ConfigureClient
            // receives it as a callback.
            this.retryPolicy = retryPolicy;
            this.clientLogger = clientLogger;
            this.userAgentAttributesProvider = userAgentAttributesProvider;
            this.requestHandler = requestHandler;

            this.ConfigureClient(new ApiClientConfig
            {
                BaseUri = new Uri($"https://{clientConfig.HostName}:{clientConfig.Port}"),
                DefaultRequestTimeout = clientConfig.DefaultTimeout
            }, ConfigurePipeline);
        }

        #region IUserFinalizeClient Implementation

        /// <inheritdoc/>
        public async Task<UserFinalizeServiceResult<FinalizeContract>> FinalizeAccessTokenAsync(
            string auth0AccessToken, CorrelationVector correlationVector, CancellationToken cancellationToken)
        {
            // The token travels as a form field named auth0AccessToken in the POST body, not in
            // the URL or a header.
            var request = HttpRequestBuilder.BuildPostRequest()
                .WithUri("user/user/oidc/finalize/access-token")
                .WithFormContent(new KeyValuePair<string, string>("auth0AccessToken", auth0AccessToken))
                .WithCorrelationVector(correlationVector)
                .Build();

            var result = await this.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // A non-success reply or a body that cannot be parsed comes back inside the result
            // with a status or negative code, so callers check IsSuccessful rather than catching.
            return await result.ToResultAsync<FinalizeContract>().ConfigureAwait(false);
        }

        #endregion

        private void ConfigurePipeline(HttpClientBuilder clientBuilder)
        {
            // Every request asks for no-cache and accepts Brotli or gzip encoding and any media
            // type. The handlers are then added in the order written, ending with the caller's
            // HttpMessageHandler.
            clientBuilder.WithDefaultHeaders(headerBuilder =>
            {
                headerBuilder
                    .CacheControl("no-cache", 0)
                    .AcceptEncoding("br", "gzip")
                    .AcceptContent("*/*");
            })
            .WithPipelineHandler(new UserAgentAttributesHandler(this.userAgentAttributesProvider))
            .WithPipelineHandler(new RetryRequestHandler(this.retryPolicy))
            .WithPipelineHandler(new RequestResponseLoggingHandler(this.clientLogger))
            .WithRequestHandler(this.requestHandler);
        }
    }
}
