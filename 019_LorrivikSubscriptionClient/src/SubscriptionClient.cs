/*
 * Implements ISubscriptionClient on top of ApiClient. The constructors configure the base address,
 * timeout, default headers and optional pipeline handlers once. Each public method builds a
 * request, sends it with SendAsync and converts the outcome with ToSubscriptionResultAsync. The
 * two create methods differ only in which CreateUserSubscriptionRequest fields they fill, and they
 * share one private POST helper. Every constructor path ends in the private constructor, the only
 * place the client is configured.
 */
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using Lorrivik.Subscription.Client.Contracts;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Subscription.Client
{
    public class SubscriptionClient : ApiClient, ISubscriptionClient
    {
        /// <summary>
        /// Overload for callers that supply every dependency except an HttpMessageHandler; it
        /// passes null as requestHandler.
        /// </summary>
        public SubscriptionClient(
            Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            Func<string> jwtProvider,
            IUserAgentAttributesProvider userAgentAttributesProvider)
            : this(baseUrl, retryPolicy, clientLogger, jwtProvider, userAgentAttributesProvider, null)
        {
        }

        /// <summary>
        /// Adapts a synchronous token provider to the Func&lt;Task&lt;string&gt;&gt; that the
        /// private constructor expects by wrapping each call in Task.FromResult, so jwtProvider
        /// runs again every time the wrapper is invoked. A null provider stays null, and then no
        /// JWT handler is added.
        /// </summary>
        public SubscriptionClient(
            Uri baseUrl,
            IRetryPolicy retryPolicy = null,
            IApiClientLogger clientLogger = null,
            Func<string> jwtProvider = null,
            IUserAgentAttributesProvider attributesProvider = null,
            HttpMessageHandler requestHandler = null)
            : this(baseUrl, retryPolicy, clientLogger, jwtProvider is null ? null : () => Task.FromResult(jwtProvider()), attributesProvider, requestHandler)
        {
        }

        private SubscriptionClient(
            Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            Func<Task<string>> jwtProvider,
            IUserAgentAttributesProvider attributesProvider,
            HttpMessageHandler requestHandler)
        {
            // The base address and a 5-second default timeout go to ApiClient.ConfigureClient,
            // together with a builder callback that sets the headers and pipeline handlers.
            ConfigureClient(clientConfig: new ApiClientConfig
            {
                BaseUri = baseUrl,
                DefaultRequestTimeout = TimeSpan.FromSeconds(5.0)
            }, configurator: clientBuilder =>
            {
                // Each request carries Cache-Control no-cache, accepts gzip or deflate encoding
                // and asks for JSON, the format ToSubscriptionResultAsync deserializes;
                // requestHandler is passed through even when null.
                clientBuilder.WithDefaultHeaders(headerBuilder =>
                {
                    headerBuilder
                        .CacheControl("no-cache")
                        .AcceptEncoding("gzip", "deflate")
                        .AcceptContent("application/json");
                })
                .WithRequestHandler(requestHandler);

                // Handlers are registered in this order: JWT, user-agent attributes, retry,
                // logging. Moving a call changes its position in the pipeline.
                if (jwtProvider is not null)
                {
                    clientBuilder.WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtProvider));
                }

                if (attributesProvider is not null)
                {
                    clientBuilder.WithPipelineHandler(new UserAgentAttributesHandler(attributesProvider));
                }

                if (clientLogger is not null)
                {
                    // RetryRequestHandler is built with both the policy and the logger, so a retry
                    // policy passed without a logger adds no retry handler.
                    if (retryPolicy is not null)
                    {
                        clientBuilder.WithPipelineHandler(new RetryRequestHandler(retryPolicy, clientLogger));
                    }

                    clientBuilder.WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger));
                }
            });
        }

        /// <summary>
        /// Factory for callers whose token source is already asynchronous; it reaches the private
        /// constructor directly, so no Task.FromResult wrapper is involved.
        /// </summary>
        public static SubscriptionClient Build(
            Uri baseUrl,
            IRetryPolicy retryPolicy = null,
            IApiClientLogger clientLogger = null,
            Func<Task<string>> jwtProvider = null,
            IUserAgentAttributesProvider attributesProvider = null,
            HttpMessageHandler requestHandler = null)
        {
            return new SubscriptionClient(
                baseUrl,
                retryPolicy,
                clientLogger,
                jwtProvider,
                attributesProvider,
                requestHandler);
        }

        /// <summary>
        /// Sends GET /subscription/offers with provider and product as enum member names, so
        /// Provider.Google and Product.EveryDollar become "Google" and "EveryDollar". The body is
        /// read as a sequence of SubscriptionDefinition.
        /// </summary>
        public async Task<SubscriptionResult<IEnumerable<SubscriptionDefinition>>> GetSubscriptionsAsync(Provider provider, Product product, CorrelationVector cV = null, CancellationToken cancellationToken = default)
        {
            var request = HttpRequestBuilder.BuildGetRequest()
                .WithParameter("provider", provider.ToString())
                .WithParameter("product", product.ToString())
                .WithCorrelationVector(cV)
                .WithUri($"/subscription/offers")
                .Build();

            var result = await SendAsync(request, cancellationToken);
            return await result.ToSubscriptionResultAsync<IEnumerable<SubscriptionDefinition>>();
        }

        public async Task<SubscriptionResult<PurchaseEligibility>> GetPurchaseEligibilityAsync(string subscriptionId, string userId, CorrelationVector cV = null, CancellationToken cancellationToken = default)
        {
            // subscriptionId goes into the path by plain string interpolation, so "abc" yields
            // /subscription/subscriptions/abc/eligibility, while userId travels as a parameter.
            var request = HttpRequestBuilder.BuildGetRequest()
                .WithCorrelationVector(cV)
                .WithParameter("userId", userId)
                .WithUri($"/subscription/subscriptions/{subscriptionId}/eligibility")
                .Build();

            var result = await SendAsync(request, cancellationToken);
            return await result.ToSubscriptionResultAsync<PurchaseEligibility>();
        }

        public async Task<SubscriptionResult<UserSubscription>> CreateAppleSubscriptionAsync(string userId, string subscriptionId, string receipt, CorrelationVector cV = null, CancellationToken cancellationToken = default)
        {
            // Only SubscriptionId and Receipt are set. The other properties stay null, and their
            // DefaultValueHandling.Ignore attributes mark them for omission when serialized with
            // Json.NET.
            var requestBody = new CreateUserSubscriptionRequest
            {
                SubscriptionId = subscriptionId,
                Receipt = receipt
            };

            return await CreateSubscriptionAsync(userId, requestBody, cV, cancellationToken);
        }

        public async Task<SubscriptionResult<UserSubscription>> CreateGoogleSubscriptionAsync(string userId, string subscriptionId, string productId, string purchaseToken, string packageName, CorrelationVector cV = null, CancellationToken cancellationToken = default)
        {
            // Sets the Google fields; Receipt, LicenseId and the other unused properties stay
            // null.
            var requestBody = new CreateUserSubscriptionRequest
            {
                SubscriptionId = subscriptionId,
                ProductId = productId,
                PurchaseToken = purchaseToken,
                PackageName = packageName,
            };

            return await CreateSubscriptionAsync(userId, requestBody, cV, cancellationToken);
        }

        /// <summary>
        /// Shared by both create methods: POSTs the body as JSON to
        /// /subscription/users/{userId}/subscriptions and reads the created UserSubscription from
        /// the response.
        /// </summary>
        private async Task<SubscriptionResult<UserSubscription>> CreateSubscriptionAsync(string userId, CreateUserSubscriptionRequest requestBody, CorrelationVector cV, CancellationToken cancellationToken)
        {
            var request = HttpRequestBuilder.BuildPostRequest()
                .WithCorrelationVector(cV)
                .WithUri($"/subscription/users/{userId}/subscriptions")
                .WithJsonContent(requestBody)
                .Build();

            var result = await SendAsync(request, cancellationToken);
            return await result.ToSubscriptionResultAsync<UserSubscription>();
        }
    }
}
