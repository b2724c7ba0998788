/*
 * Checks that the BFF client built by AppClients sends exactly one request for user data. The
 * request must go to the host's /api/user path with a bearer ID token and a User-Agent-Attributes
 * header naming the client and channel. A recording handler keeps every request and answers each
 * with 200 and a small user JSON body.
 */
using System.Net;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;

namespace Clients.Tests;

public class ClientJobsTests
{
    [Fact]
    public async Task BffClientSendsTheBearerIdTokenAndUserAgentAttributes()
    {
        var server = new RecordingHandler();
        var bffClient = AppClients.Build(server, "id-token").GetRequiredService<IBffClient>();

        await bffClient.GetUserDataAsync(new CorrelationVector(), CancellationToken.None);

        // Assert.Single also proves no retry or second call was made.
        var request = Assert.Single(server.Requests);
        Assert.Equal("https://mobile.budgetapp.example/api/user", request.RequestUri!.ToString());
        Assert.Equal("Bearer id-token", request.Headers.Authorization!.ToString());
        var attributes = Assert.Single(request.Headers.GetValues("User-Agent-Attributes"));
        Assert.Contains("client=\"everydollar\"", attributes);
        Assert.Contains("channel=\"native/android\"", attributes);
    }

    private sealed class RecordingHandler : HttpMessageHandler
    {
        public List<HttpRequestMessage> Requests { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request);
            // Any request gets the same 200 with a user id body, so the call completes without a
            // server.
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("{\"userId\":\"axid-1\"}") });
        }
    }
}
