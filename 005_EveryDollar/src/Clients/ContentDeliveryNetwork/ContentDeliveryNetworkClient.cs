/*
 * Fetches media from the content delivery network and returns the raw ApiClientResult. The caller
 * checks for success and reads the body. Unlike HttpClientBase, this client always adds retry and
 * logging handlers, and it also accepts Brotli.
 */
using System.Net.Http;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;

namespace EveryDollar.Clients.ContentDeliveryNetwork
{
    public class ContentDeliveryNetworkClient : ApiClient, IContentDeliveryNetworkClient
    {
        private readonly IRetryPolicy retryPolicy;
        private readonly IApiClientLogger clientLogger;
        private readonly HttpMessageHandler requestHandler;

        public ContentDeliveryNetworkClient(
            ContentDeliveryNetworkClientConfig config,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            HttpMessageHandler requestHandler)
        {
            // These fields are assigned before ConfigureClient is called, because the
            // ConfigurePipeline method it receives reads them.
            this.retryPolicy = retryPolicy;
            this.clientLogger = clientLogger;
            this.requestHandler = requestHandler;

            ConfigureClient(new ApiClientConfig
            {
                BaseUri = config.BaseUri,
                DefaultRequestTimeout = config.DefaultTimeout
            }, ConfigurePipeline);
        }

        public async Task<ApiClientResult> GetMediaFromCdnAsync(
            string mediaUri,
            CorrelationVector correlationVector,
            CancellationToken cancellationToken)
        {
            // Builds a GET request for mediaUri, tagged with the caller's correlation vector. The
            // cancellation token is passed on to SendAsync.
            var request = HttpRequestBuilder.BuildGetRequest()
                .WithUri(mediaUri)
                .WithCorrelationVector(correlationVector)
                .WithHeader("Accept", "*/*")
                .Build();

            return await SendAsync(request, cancellationToken);
        }

        /// <summary>
        /// The retry handler is added before the logging handler, and it gets no logger.
        /// </summary>
        private void ConfigurePipeline(HttpClientBuilder clientBuilder)
        {
            clientBuilder
                .WithDefaultHeaders(headerBuilder => headerBuilder
                    .CacheControl("no-cache")
                    .AcceptEncoding("br", "gzip")
                    .AcceptContent("*/*"))
                .WithPipelineHandler(new RetryRequestHandler(retryPolicy))
                .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger))
                .WithRequestHandler(requestHandler);
        }
    }
}
