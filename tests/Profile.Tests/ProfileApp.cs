using System.Text.Json.Nodes;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Configuration;
using EveryDollar.Domains.Insights.Extensions;
using EveryDollar.Domains.Profile.Services;
using EveryDollar.Shared.InAppPurchase;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Settings;
using EveryDollar.Shared.User;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.Budget.Client;
using Lorrivik.SelsaRa.Budget.Client.Extensions;
using Lorrivik.SelsaRa.MobileBff.Client;
using LorrivikPlus.Optimizely;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using Server.Areas.IdentityProvider;

namespace Profile.Tests;

/// <summary>
/// The profile, settings, insights and purchase parts registered as Startup registers them
/// (AddInAppPurchasing, the budget and BFF clients, AddCommon, AddUser, AddSharedSettings,
/// AddInsights, the survey service as AddProfile builds it) over the server stand-in, for an
/// account signed up there; the device's storage and the remote flag service are substitutes.
/// </summary>
public sealed class ProfileApp : IAsyncDisposable
{
    private ProfileApp(WebApplication server, ServiceProvider services, Account account)
    {
        Server = server;
        Services = services;
        Account = account;
    }

    public WebApplication Server { get; }

    public ServiceProvider Services { get; }

    public Account Account { get; }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>A view model as the container builds it.</summary>
    public T Create<T>() => ActivatorUtilities.CreateInstance<T>(Services);

    /// <param name="more">Registrations of further areas, as Startup adds them.</param>
    public static async Task<ProfileApp> StartAsync(Action<IServiceCollection>? more = null)
    {
        var server = await global::Server.Program.StartAsync();
        var accounts = server.Services.GetRequiredService<AccountStore>();
        var account = accounts.SignUp($"pat-{Guid.NewGuid():N}@example.com", "secret-1", "Pat", "Doe")!;
        var code = accounts.IssueCode(new AccountStore.AuthorizationCode(account, "everydollar", "com.everydollar.app://auth", null, null, null, "openid"));
        var idToken = (string)accounts.Redeem(code, "everydollar", "com.everydollar.app://auth", null, "https://id.company.example/")!["id_token"]!;

        var settings = EnvironmentSettings.Production;
        var services = new ServiceCollection();
        services.AddSingleton(settings);
        services.AddSingleton<HttpMessageHandler>(new global::Server.LoopbackHandler(new Uri(server.Urls.First())));
        services.AddTransient<IRetryPolicy>(_ => new ExponentialBackoffRetryPolicy(3, 100, 50, 1000));
        services.AddSingleton(Substitute.For<IApiClientLogger>());
        var auth = Substitute.For<IAuthService>();
        auth.GetIdToken().Returns(idToken);
        auth.IsAuthenticated.Returns(true);
        services.AddSingleton(auth);
        services.AddSingleton(Substitute.For<IUserAgentAttributesProvider>());
        services.AddSingleton<ILocalStorage, MemoryStorage>();
        services.AddSingleton<ILocalDataService, LocalDataService>();
        services.AddSingleton(Substitute.For<IOptimizelyService>());
        services.AddSingleton(Substitute.For<ISmartMoneyEnrollmentModel>());

        services.AddInAppPurchasing();
        services.AddSingleton(new BudgetClientConfig(settings.EveryDollarMobileBffHostName, TimeSpan.FromSeconds(15)));
        services.AddBudgetClient();
        services.AddSingleton(new BffClientConfig(settings.EveryDollarMobileBffHostName, TimeSpan.FromSeconds(15)));
        services.AddSingleton<IBffClient, BffClient>();
        services.AddCommon();
        services.AddUser();
        services.AddSharedSettings();
        services.AddInsights();
        // As AddProfile registers it (AddProfile comes into 005's build with the budget domain), but
        // with an empty analytics context: BatchContextProvider reads the device's app information.
        services.AddSingleton<ISurveryService, SurveyService>(sp => new(
            sp.GetRequiredService<IBffClient>(),
            () => new Dictionary<string, object>(),
            sp.GetRequiredService<AppData>()));
        more?.Invoke(services);
        return new ProfileApp(server, services.BuildServiceProvider(), account);
    }

    /// <summary>An HTTP client to the server stand-in signed in as the account, for what other areas of the app would send.</summary>
    public HttpClient ServerClient()
    {
        var client = new HttpClient(new global::Server.LoopbackHandler(new Uri(Server.Urls.First()))) { BaseAddress = EnvironmentSettings.Production.EveryDollarMobileBffHostName };
        client.DefaultRequestHeaders.Authorization = new("Bearer", Get<IAuthService>().GetIdToken());
        return client;
    }

    /// <summary>The premium plan the server offers on Google Play.</summary>
    public void OfferAnnualPlan() =>
        Server.Services.GetRequiredService<global::Server.Areas.SubscriptionService.SubscriptionStore>().AddOffer(new JsonObject
        {
            ["provider"] = "google",
            ["productId"] = "EveryDollar",
            ["subscriptionId"] = "everydollar-premium-annual",
            ["providerId"] = "everydollar.premium.annual",
            ["durationMonths"] = 12,
            ["trialDurationDays"] = 0,
            ["allowAutoRenew"] = true,
        });

    public async ValueTask DisposeAsync()
    {
        await Services.DisposeAsync();
        await Server.DisposeAsync();
    }

    /// <summary>The phone's key-value store.</summary>
    private sealed class MemoryStorage : ILocalStorage
    {
        private readonly Dictionary<string, string> values = new();

        public Task Delete(string key) => Task.FromResult(values.Remove(key));

        public string Load(string key) => values.GetValueOrDefault(key, string.Empty);

        public Task Save(string key, string serializedObject)
        {
            values[key] = serializedObject;
            return Task.CompletedTask;
        }

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public void ClearAllKeys() => values.Clear();
    }
}
