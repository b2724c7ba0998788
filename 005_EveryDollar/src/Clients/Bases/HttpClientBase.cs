/*
 * Shared base for the app's HTTP clients, built on the Lorrivik ApiClient. The constructors set
 * the base URL, the default timeout, the default headers and an optional chain of pipeline
 * handlers. Subclasses build a request with their own correlation vector and pass both to
 * SendRequestAsync. That method sends the request, reads the body as text and turns a failure into
 * a typed exception. A failure whose message contains the offline text becomes
 * ConnectionOfflineException; every other failure becomes EveryDollarHttpException.
 */
using System.Net.Http;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using EveryDollar.Clients.Exceptions;
using EveryDollar.Common;

namespace EveryDollar.Clients.Bases
{
    /// <summary>
    /// Base class that uses the Lorrivik HttpClient
    /// </summary>
    public abstract class HttpClientBase : ApiClient
    {
        /// <summary>
        /// Constructor that allows configuration of the underlying Lorrivik HttpClient's base url
        /// </summary>
        /// <param name="baseUrl">Absolute path to the host's base url</param>
        protected HttpClientBase(
            Uri baseUrl,
            IRetryPolicy? retryPolicy = null,
            IApiClientLogger? clientLogger = null,
            IUserAgentAttributesProvider? attributesProvider = null,
            HttpMessageHandler? requestHandler = null)
            : this(baseUrl, retryPolicy, clientLogger, null, attributesProvider, requestHandler)
        {
        }

        /// <summary>
        /// Constructor that also adds a JWT from the given provider to each request
        /// </summary>
        protected HttpClientBase(
            Uri baseUrl,
            IRetryPolicy? retryPolicy,
            IApiClientLogger? clientLogger,
            Func<Task<string>>? jwtProvider,
            IUserAgentAttributesProvider? attributesProvider,
            HttpMessageHandler? requestHandler)
        {
            // The default timeout is shared with the CDN client through
            // AppConstants.ClientDefaultTimeOut.
            this.ConfigureClient(new ApiClientConfig
            {
                BaseUri = baseUrl,
                DefaultRequestTimeout = AppConstants.ClientDefaultTimeOut
            }, 
            (HttpClientBuilder clientBuilder) =>
            {
                // Every request gets no-cache and accepts gzip or deflate. The message handler
                // given by the caller is passed through as the innermost handler.
                clientBuilder
                    .WithDefaultHeaders(headerBuilder => headerBuilder
                        .CacheControl("no-cache")
                        .AcceptEncoding("gzip", "deflate"))
                    .WithRequestHandler(requestHandler);

                // Pipeline handlers are added in this order: user-agent attributes, JWT, retry,
                // logging. Each one is added only when its dependency was supplied.
                if (attributesProvider != null)
                {
                    clientBuilder.WithPipelineHandler(new UserAgentAttributesHandler(attributesProvider));
                }

                if (jwtProvider != null)
                {
                    // Only the second constructor can supply a JWT provider. The first always
                    // passes null, so clients built through it send no JWT.
                    clientBuilder.WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtProvider));
                }

                // The retry handler needs the logger. If clientLogger is null, no retry and no
                // logging is added, even when a retryPolicy is given.
                if (clientLogger != null)
                {
                    if (retryPolicy != null)
                    {
                        clientBuilder.WithPipelineHandler(new RetryRequestHandler(retryPolicy, clientLogger));
                    }

                    clientBuilder.WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger));
                }
            });
        }

        /// <summary>
        /// Returns the response body as text, or null when the response has no content. The
        /// correlation vector is used only to tag a thrown exception.
        /// </summary>
        protected async Task<string?> SendRequestAsync(
            HttpRequestMessage request,
            CorrelationVector correlationVector)
        {
            var apiResult = await this.SendAsync(request);
            var responseJson = default(string);
            // The body is read before the success check so that failure exceptions can carry it.
            var content = apiResult.RawResponse?.Content;
            if (content != null)
            {
                responseJson = await content.ReadAsStringAsync();
            }

            if (!apiResult.Succeeded)
            {
                var exceptionMessage = apiResult.Exception?.Message ?? string.Empty;
                // Offline detection is a substring match on the exception's message text.
                if (exceptionMessage.Contains("The Internet connection appears to be offline."))
                {
                    throw new ConnectionOfflineException(
                            exceptionMessage,
                            apiResult.RawResponse?.StatusCode ?? default,
                            request.RequestUri?.ToString() ?? string.Empty,
                            responseJson,
                            correlationVector);
                }

                // If there is no raw response, the status code falls back to its default value.
                throw new EveryDollarHttpException(
                    apiResult.Exception?.Message ?? string.Empty,
                    apiResult.RawResponse?.StatusCode ?? default,
                    request.RequestUri?.ToString() ?? string.Empty,
                    responseJson,
                    correlationVector);
            }

            return responseJson;
        }
    }
}
