/*
 * Fetches insights data from a service relative to the base address passed to the constructor. It
 * builds a GET request and hands it to the inherited SendRequestAsync, so retries, logging and the
 * JWT come from the constructor arguments given to HttpClientBase.
 */
using EveryDollar.Clients.Bases;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;

namespace EveryDollar.Clients.Insights;

internal class InsightsHttpClient : HttpClientBase, IInsightsHttpClient
{
    public InsightsHttpClient(Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            Func<Task<string>> jwtProvider,
            IUserAgentAttributesProvider attributesProvider,
            HttpMessageHandler requestHandler)
    : base(baseUrl, retryPolicy, clientLogger, jwtProvider, attributesProvider, requestHandler)
    {

    }
    
    public async Task<string> Get(string route)
    {
        // A new vector is made for each call, and the same instance goes to both the builder and
        // SendRequestAsync.
        var correlationVector = new CorrelationVector();

        var requestMessage = HttpRequestBuilder.BuildGetRequest()
            .WithCorrelationVector(correlationVector)
            .WithHeader("Accept", "*/*")
            .WithUri(route)
            .Build();

        // A null body becomes an InvalidOperationException, so callers receive either a string or
        // an exception.
        var insightsResult = await SendRequestAsync(requestMessage, correlationVector) ?? throw new InvalidOperationException("Failed getting insights");

        return insightsResult;
    }
}
