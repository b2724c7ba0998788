/*
 * Fetches the mobile outage status JSON from a fixed path under the configured host and returns it
 * as text. Each call creates a new correlation vector. HTTP failures reach the caller as the
 * exceptions thrown by SendRequestAsync.
 */
using Lorrivik.Common.ApiClient.Core;
using EveryDollar.Clients.Bases;
using Microsoft.CorrelationVector;
using EveryDollar.Clients.Exceptions;

namespace EveryDollar.Clients.Outage
{
    public class OutageStatusHttpClient : HttpClientBase, IOutageStatusHttpClient
    {
        private const string StatusFilePath = "status/mobile-outage.json";

        public OutageStatusHttpClient(
            Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            IUserAgentAttributesProvider attributesProvider,
            HttpMessageHandler requestHandler) : base(baseUrl, retryPolicy, clientLogger, attributesProvider, requestHandler)
        {
        }

        public async Task<string> GetOutageStatusAsync()
        {
            var correlationVector = new CorrelationVector();
            var request = HttpRequestBuilder.BuildGetRequest()
                .WithCorrelationVector(correlationVector)
                .WithHeader("Accept", "*/*")
                .WithUri(StatusFilePath)
                .Build();

            var responseJson = await SendRequestAsync(request, correlationVector);

            // A successful response with no content yields null, which becomes an
            // InvalidOperationException.
            return responseJson ?? 
                throw new InvalidOperationException("Error getting outage status");
        }
    }
}
