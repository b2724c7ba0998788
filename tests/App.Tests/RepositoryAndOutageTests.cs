/*
 * Tests the subscription repository and the outage service against a fake HTTP handler that
 * answers every request with one fixed status and JSON body and remembers the last request. The
 * repository sits on a Refit client pointed at a loopback base address. The outage client takes
 * the same kind of handler as its last constructor argument. Each test checks both the mapped
 * result and the path the call went to.
 */
using System.Net;
using System.Text;
using EveryDollar.Clients.Outage;
using EveryDollar.Domains.Subscription.Services;
using EveryDollar.Shared.InAppPurchase.Remote;
using EveryDollar.Shared.Outage;
using Refit;

namespace App.Tests;

public class RepositoryAndOutageTests
{
    /// <summary>
    /// Answers every request with one status and body, as the server would.
    /// </summary>
    private sealed class Answer(HttpStatusCode status, string json) : HttpMessageHandler
    {
        /// <summary>
        /// Set on every send, so after a call it holds the most recent request; it stays null until
        /// the first request arrives.
        /// </summary>
        public HttpRequestMessage? Request { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Request = request;
            // The response points back to its request and carries the body as UTF-8 JSON whatever
            // the status, so a 500 still has parseable content.
            return Task.FromResult(new HttpResponseMessage(status) { RequestMessage = request, Content = new StringContent(json, Encoding.UTF8, "application/json") });
        }
    }

    /// <summary>
    /// Each call builds a fresh HttpClient and Refit proxy over the given handler; the loopback
    /// address is never contacted because the handler answers in-process.
    /// </summary>
    private static SubscriptionRepository Repository(HttpMessageHandler handler) =>
        new(RestService.For<ISubscriptionClient>(new HttpClient(handler) { BaseAddress = new Uri("http://127.0.0.1/") }));

    [Fact]
    public async Task Trial_eligibility_comes_back_as_a_successful_result()
    {
        var server = new Answer(HttpStatusCode.OK, """{"eligible":true}""");

        var result = await Repository(server).GetTrialEligibilityAsync("product", "subscription", null, null, CancellationToken.None);

        Assert.True(result.IsSuccessful);
        Assert.Equal(200, result.StatusCode);
        Assert.True(result.Data);
        // The Refit interface maps the call to this path, so a route change in the client fails
        // here.
        Assert.Equal("/api/subscriptions/trial-eligible", server.Request!.RequestUri!.AbsolutePath);
    }

    [Fact]
    public async Task A_server_error_comes_back_as_a_failed_result_with_its_status()
    {
        // A 500 with an empty JSON object must give a failed result that keeps the status, carries
        // a non-empty error and leaves Data false.
        var result = await Repository(new Answer(HttpStatusCode.InternalServerError, "{}"))
            .GetTrialEligibilityAsync("product", "subscription", null, null, CancellationToken.None);

        Assert.False(result.IsSuccessful);
        Assert.Equal(500, result.StatusCode);
        Assert.False(string.IsNullOrEmpty(result.Error));
        Assert.False(result.Data);
    }

    [Fact]
    public async Task The_outage_service_reads_the_outage_document()
    {
        var server = new Answer(HttpStatusCode.OK, """{"shouldShowOutageMessage":true,"serviceResumeTime":"3:00 PM"}""");
        var client = new OutageStatusHttpClient(new Uri("http://127.0.0.1/"), null, null, null, server);

        var status = await new OutageService(client).GetOutageStatus();

        Assert.True(status.ShouldShowOutageMessage);
        Assert.Equal("3:00 PM", status.RestorationTimeOfDay);
        Assert.Equal("/status/mobile-outage.json", server.Request!.RequestUri!.AbsolutePath);
    }
}
