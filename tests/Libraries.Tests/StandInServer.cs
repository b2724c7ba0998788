using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Lorrivik.Common.ApiClient.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Libraries.Tests;

/// <summary>One server stand-in for the whole test run, and what every client test needs to reach it.</summary>
internal static class StandInServer
{
    private static readonly Lazy<Task<WebApplication>> Started = new(Server.Program.StartAsync);

    public static async Task<Uri> AddressAsync() => new((await Started.Value).Urls.First());

    /// <summary>The test's own call that makes the store purchase with this token a paid one.</summary>
    public static async Task PayForStorePurchaseAsync(string token) =>
        (await Started.Value).Services.GetRequiredService<Server.Areas.SubscriptionService.SubscriptionStore>().AddPaidPurchase(token);

    public static readonly IRetryPolicy Retry = new ExponentialBackoffRetryPolicy(3, 10, 10, 50);

    public static readonly IApiClientLogger Log = new NoLog();

    public static readonly IUserAgentAttributesProvider Attributes = new FixedAttributes();

    public static async Task<HttpClient> HttpAsync() => new() { BaseAddress = await AddressAsync() };

    /// <summary>Adds an account as the sign-in provider would; answers its access token.</summary>
    public static async Task<string> AddAccountAsync(object account)
    {
        var answer = await (await HttpAsync()).PostAsJsonAsync("stub/users", account);
        return (string)(await answer.Content.ReadFromJsonAsync<JsonObject>())!["access_token"]!;
    }

    /// <summary>Adds an account and finalizes its sign-in; answers the JWT the user calls carry.</summary>
    public static async Task<string> SignInAsync(object account)
    {
        var form = new FormUrlEncodedContent([new("auth0AccessToken", await AddAccountAsync(account))]);
        var answer = await (await HttpAsync()).PostAsync("user/user/oidc/finalize/access-token", form);
        return (string)(await answer.Content.ReadFromJsonAsync<JsonObject>())!["oauth2"]!["jwt"]!;
    }

    private sealed class NoLog : IApiClientLogger
    {
        public void SendRequest(LogRequestContext ctx) { }
        public void RequestComplete(LogResponseContext ctx) { }
        public void RetryRequest(LogRetryContext ctx) { }
    }

    private sealed class FixedAttributes : IUserAgentAttributesProvider
    {
        public UserAgentAttributes GetAttributes() => new() { Os = "Android", Client = "everydollar" };
    }
}
