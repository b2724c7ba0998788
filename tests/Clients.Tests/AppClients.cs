/*
 * Builds a dependency-injection container that holds the BFF client over a given terminal HTTP
 * message handler. The container also holds a fixed signed-in ID token, Android user-agent
 * attributes, a no-op logger and a retry policy. Tests resolve IBffClient from the returned
 * provider and inspect what reaches the handler.
 */
using EveryDollar.Common;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.Extensions.DependencyInjection;

namespace Clients.Tests;

/// <summary>
/// The BFF client registered as the app's Startup registers it, ending in the one handler.
/// </summary>
public static class AppClients
{
    public static ServiceProvider Build(HttpMessageHandler handler, string idToken)
    {
        var bffHost = new Uri("https://mobile.budgetapp.example/");
        var services = new ServiceCollection();
        // The argument is typed HttpMessageHandler, so the instance is registered under that
        // service type.
        services.AddSingleton(handler);
        // Transient, so each resolution builds a new policy instance.
        services.AddTransient<IRetryPolicy>(_ => new ExponentialBackoffRetryPolicy(3, 100, 50, 1000));
        services.AddSingleton<IApiClientLogger, NoLogger>();
        services.AddSingleton<IAuthService>(new SignedIn(idToken));
        services.AddSingleton<IUserAgentAttributesProvider, AndroidAttributes>();

        // The host and a 15-second timeout; request URIs are built from this host, as the
        // /api/user request in ClientJobsTests shows.
        services.AddSingleton(new BffClientConfig(bffHost, TimeSpan.FromSeconds(15)));
        services.AddSingleton<IBffClient, BffClient>();
        return services.BuildServiceProvider();
    }

    private sealed class NoLogger : IApiClientLogger
    {
        public void SendRequest(LogRequestContext ctx) { }
        public void RequestComplete(LogResponseContext ctx) { }
        public void RetryRequest(LogRetryContext ctx) { }
    }

    private sealed class SignedIn(string idToken) : IAuthService
    {
        /// <summary>
        /// Always reports signed in and hands out the fixed token; every other operation completes
        /// at once with success.
        /// </summary>
        public bool IsAuthenticated => true;
        public string? GetIdToken() => idToken;
        public Task<bool> AuthenticateAsync() => Task.FromResult(true);
        public Task<bool> LoginAsync() => Task.FromResult(true);
        public Task LogoutAsync() => Task.CompletedTask;
        public Task<bool> CreateAccountAsync() => Task.FromResult(true);
        public Task ClearAuthDataAsync() => Task.CompletedTask;
    }

    private sealed class AndroidAttributes : IUserAgentAttributesProvider
    {
        /// <summary>
        /// These values feed the User-Agent-Attributes header that ClientJobsTests checks for
        /// client and channel.
        /// </summary>
        public UserAgentAttributes GetAttributes() => new() { Os = "Android", Client = "everydollar", Channel = "native/android" };
    }
}
