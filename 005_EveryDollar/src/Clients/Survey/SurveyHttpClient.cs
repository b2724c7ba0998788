/*
 * Sends survey GET and POST calls through HttpClientBase, with routes relative to the base
 * address. Each call builds its own correlation vector and request, then sends them through
 * SendRequestAsync. The client holds no state of its own, and calls may come in any order.
 */
using EveryDollar.Clients.Bases;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using System.Net.Http.Headers;

namespace EveryDollar.Clients.Survey;
public class SurveyHttpClient : HttpClientBase, ISurveryHttpClient
{
    public SurveyHttpClient(Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            Func<Task<string>> jwtProvider,
            IUserAgentAttributesProvider attributesProvider,
            HttpMessageHandler requestHandler)
    : base(baseUrl, retryPolicy, clientLogger, jwtProvider, attributesProvider, requestHandler)
    {
    }

    public async Task<string?> Get(string route)
    {
        var correlationVector = new CorrelationVector();

        var requestMessage = HttpRequestBuilder.BuildGetRequest()
            .WithCorrelationVector(correlationVector)
            .WithHeader("Accept", "*/*")
            .WithUri(route)
            .Build();

        // A null result is turned into an InvalidOperationException, so the nullable return type
        // never actually yields null.
        var surveyResult = await SendRequestAsync(requestMessage, correlationVector) ?? throw new InvalidOperationException("Error getting survey");
        
        return surveyResult;
    }
    /// <summary>
    /// postBody must already be JSON text, since it is attached as string content unchanged, for
    /// example a ResponseRoot serialized by the caller.
    /// </summary>
    public async Task<string?> Post(string route, string postBody)
    {
        var correlationVector = new CorrelationVector();

        var requestMessage = HttpRequestBuilder.BuildPostRequest()
            .WithCorrelationVector(correlationVector)
            .WithJsonStringContent(postBody)
            .WithHeader("Accept", "*/*")
            .WithUri(route)
            .Build();

        // A null result throws in the same way as Get, using a message specific to posting.
        var surveyResult = await SendRequestAsync(requestMessage, correlationVector) ?? throw new InvalidOperationException("Error posting survey");
            
        return surveyResult;
    }
}
