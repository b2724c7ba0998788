/*
 * Tests the ApiClient request pipeline with an in-process terminal handler answering instead of
 * the network. One test sends a GET through the attribute, JWT and retry handlers, scripting a 503
 * and then a 200. It checks that the retried request carries the token, attributes, full URI and
 * an advanced correlation vector. The other test checks that the request builder escapes query
 * values.
 */
using System.Net;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;

namespace Libraries.Tests;

public class ApiClientPipelineTests
{
    private sealed class Client : ApiClient
    {
        public Task<ApiClientResult> Get() => SendAsync(HttpRequestBuilder.BuildGetRequest().WithUri("budgets").WithCorrelationVector().Build());
    }

    private sealed class Attributes : IUserAgentAttributesProvider
    {
        public UserAgentAttributes GetAttributes() => new() { Os = "Android", Client = "everydollar" };
    }

    [Fact]
    public async Task RetriesA503ThenReturnsThe200BodyWithTokenAndAttributes()
    {
        var seen = new List<HttpRequestMessage>();
        var vectors = new List<string>();
        // Each send dequeues the next status, so the first attempt gets 503 and the retry gets
        // 200; a third send would throw on the empty queue.
        var answers = new Queue<HttpStatusCode>(new[] { HttpStatusCode.ServiceUnavailable, HttpStatusCode.OK });
        var terminal = new AnswerHandler(request =>
        {
            seen.Add(request);
            // Single() requires exactly one MS-CV value on every attempt, retries included.
            vectors.Add(request.Headers.GetValues("MS-CV").Single());
            var code = answers.Dequeue();
            // Only the 200 carries a body; the 503's content is empty.
            return new HttpResponseMessage(code) { Content = new StringContent(code == HttpStatusCode.OK ? "{\"ok\":true}" : "") };
        });

        var client = new Client();
        // The terminal handler ends the chain after the pipeline handlers. The assertions on the
        // second attempt show that the token and attributes are present on the retried request
        // too.
        client.ConfigureClient(new ApiClientConfig { BaseUri = new Uri("http://127.0.0.1/api"), DefaultRequestTimeout = TimeSpan.FromSeconds(10) }, builder => builder
            .WithPipelineHandler(new UserAgentAttributesHandler(new Attributes()))
            .WithPipelineHandler(JwtAuthenticationHandler.WithTokenFrom(() => "TOKEN"))
            .WithPipelineHandler(new RetryRequestHandler(new ExponentialBackoffRetryPolicy(3, 10, 10, 50)))
            .WithRequestHandler(terminal));

        var result = await client.Get();

        Assert.True(result.Succeeded);
        Assert.Equal("{\"ok\":true}", await result.RawResponse.Content.ReadAsStringAsync());
        // Two sends: one retry after the 503, and the 200 ended the loop.
        Assert.Equal(2, seen.Count);
        Assert.Equal("http://127.0.0.1/api/budgets", seen[1].RequestUri.ToString());
        Assert.Equal("Bearer TOKEN", seen[1].Headers.Authorization.ToString());
        Assert.Contains("os=\"Android\"", seen[1].Headers.GetValues("User-Agent-Attributes").Single());
        Assert.EndsWith(".0", vectors[0]);
        // The retry keeps the vector's base and moves its last segment from .0 to .1, e.g. "abc.0"
        // then "abc.1".
        Assert.Equal(vectors[0][..^2] + ".1", vectors[1]);
    }

    [Fact]
    public void QueryValueWithAnAmpersandStaysOneParameter()
    {
        var request = HttpRequestBuilder.BuildGetRequest().WithUri("http://127.0.0.1/api/institutions")
            .WithParameter("name", "Farmers & Merchants Bank").WithParameter("includeDegraded", "true").Build();

        // ParseQueryString decodes the query, so the name comes back whole only if the builder
        // escaped its "&"; unescaped, it would split into two parameters.
        var query = System.Web.HttpUtility.ParseQueryString(request.RequestUri.Query);
        Assert.Equal(("Farmers & Merchants Bank", "true"), (query["name"], query["includeDegraded"]));
    }

    private sealed class AnswerHandler(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) => Task.FromResult(answer(request));
    }
}
