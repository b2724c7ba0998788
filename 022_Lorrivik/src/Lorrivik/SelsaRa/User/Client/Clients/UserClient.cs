/*
 * Sends GET requests to a user service over HTTPS and turns each response into a
 * UserServiceResult. The constructor checks the host name, stores the collaborators, then hands
 * the base ApiClient a base address, a default timeout and the ConfigurePipeline callback. The
 * fields are assigned before ConfigureClient, so they are already set if that callback runs during
 * the call. GetUserInfoAsync builds a request and sends it through the configured pipeline.
 * UserClientResultExtension then maps the raw ApiClientResult into the service result.
 */
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.CorrelationVector;

namespace Lorrivik.SelsaRa.User.Client.Clients
{
    public class UserClient : ApiClient, IUserClient
    {
        private readonly IRetryPolicy retryPolicy;
        private readonly IApiClientLogger clientLogger;
        private readonly Func<Task<string>> jwtTokenProvider;
        private readonly IUserAgentAttributesProvider userAgentAttributesProvider;
        private readonly HttpMessageHandler requestHandler;

        public UserClient(
            UserServiceClientConfig clientConfig,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            Func<Task<string>> jwtTokenProvider,            
            IUserAgentAttributesProvider userAgentAttributesProvider,
            HttpMessageHandler requestHandler)
        {
            // A null or empty host is rejected before any base URI is built. A whitespace-only
            // host still passes this check.
            if (string.IsNullOrEmpty(clientConfig.HostName))
            {
                throw new ArgumentException("Invalid Hostname in the config", nameof(clientConfig));
            }

            this.retryPolicy = retryPolicy;
            this.clientLogger = clientLogger;
            this.jwtTokenProvider = jwtTokenProvider;
            this.userAgentAttributesProvider = userAgentAttributesProvider;
            this.requestHandler = requestHandler;

            ConfigureClient(
                new ApiClientConfig
                {
                    BaseUri = new Uri($"https://{clientConfig.HostName}:{clientConfig.Port}"),
                    DefaultRequestTimeout = clientConfig.DefaultTimeout
                },
                ConfigurePipeline);
        }

        public async Task<UserServiceResult> GetUserInfoAsync(
            CorrelationVector correlationVector,
            CancellationToken cancellationToken)
        {
            var request = HttpRequestBuilder.BuildGetRequest().WithUri("user/user").WithCorrelationVector(correlationVector).Build();
            // The first await yields the ApiClientResult. The second maps it to a
            // UserServiceResult, so unsuccessful responses come back as results with codes rather
            // than as exceptions from the mapping.
            return await (await SendAsync(request, cancellationToken)).ToResultAsync();
        }

        protected void ConfigurePipeline(HttpClientBuilder clientBuilder)
        {
            // Sets headers sent on every request, then registers the pipeline handlers in this
            // order: user-agent attributes, JWT authentication, retry, logging. The supplied
            // requestHandler is set last, as the request handler.
            clientBuilder
                .WithDefaultHeaders(headerBuilder =>
                    headerBuilder
                        .CacheControl("no-cache", 0)
                        .AcceptEncoding("br", "gzip")
                        .AcceptContent("*/*"))
                        .WithPipelineHandler(new UserAgentAttributesHandler(userAgentAttributesProvider))
                        .WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtTokenProvider))
                        .WithPipelineHandler(new RetryRequestHandler(retryPolicy, null))
                        .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger, 0))
                        .WithRequestHandler(requestHandler);
        }
    }
}
