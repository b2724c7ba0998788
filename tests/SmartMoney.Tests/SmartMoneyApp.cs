using EveryDollar.Clients;
using EveryDollar.Common;
using EveryDollar.Configuration;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.Dashboard;
using EveryDollar.Domains.PersonalizedContent;
using EveryDollar.Domains.Shared.Services;
using EveryDollar.Domains.SmartMoney;
using EveryDollar.Shared;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.DebtSnowball;
using EveryDollar.Shared.InAppPurchase;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.Settings;
using EveryDollar.Shared.SmartMoney;
using EveryDollar.Shared.User;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.Budget.Client;
using Lorrivik.SelsaRa.Budget.Client.Extensions;
using Lorrivik.SelsaRa.MobileBff.Client;
using LorrivikPlus.Optimizely;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using Server.Areas.BudgetService;
using Server.Areas.IdentityProvider;

namespace SmartMoney.Tests;

/// <summary>
/// Smart Money, the Today dashboard and the lessons registered as Startup registers them
/// (AddSmartMoney, AddSmartMoneyEligibility, AddDashboard, AddPersonalizedContent, with the budget,
/// user, settings, purchase parts, the shared adapters and the BFF clients they use) over the server stand-in, for
/// an account signed up there; the device's storage, navigation, error display and the remote flag
/// service are substitutes.
/// </summary>
public sealed class SmartMoneyApp : IAsyncDisposable
{
    private SmartMoneyApp(WebApplication server, ServiceProvider services, Account account)
    {
        Server = server;
        Services = services;
        Account = account;
    }

    public WebApplication Server { get; }

    public ServiceProvider Services { get; }

    public Account Account { get; }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    public static async Task<SmartMoneyApp> StartAsync()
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
        services.AddSingleton(Substitute.For<IApiClientLogger>());
        var auth = Substitute.For<IAuthService>();
        auth.GetIdToken().Returns(idToken);
        auth.IsAuthenticated.Returns(true);
        services.AddSingleton(auth);
        services.AddSingleton(Substitute.For<IUserAgentAttributesProvider>());
        services.AddSingleton<ILocalStorage, MemoryStorage>();
        services.AddSingleton<ILocalDataService, LocalDataService>();
        services.AddSingleton(Substitute.For<IOptimizelyService>());
        services.AddSingleton(Substitute.For<IErrorHandler>());
        services.AddSingleton(Substitute.For<INavigationService>());
        services.AddSingleton<AppData>();
        services.AddSingleton<IDateTimeProvider, DateTimeProvider>();
        services.AddSingleton(TimeProvider.System);

        services.AddHttpClientServices();
        services.AddInAppPurchasing();
        services.AddSingleton(new BudgetClientConfig(settings.EveryDollarMobileBffHostName, TimeSpan.FromSeconds(15)));
        services.AddBudgetClient();
        services.AddSingleton(new BffClientConfig(settings.EveryDollarMobileBffHostName, TimeSpan.FromSeconds(15)));
        services.AddSingleton<IBffClient, BffClient>();
        services.AddSingleton(new EveryDollar.Shared.BffClient.BffClientConfig(settings.EveryDollarMobileBffHostName, TimeSpan.FromSeconds(15)));
        services.AddSingleton<IMediaCache, MediaCache>();
        services.AddSingleton<IMediaRepository, MediaRepository>();
        services.AddCommon();
        services.AddAllocations();
        services.AddDebtSnowball();
        services.AddBudget();
        services.AddUser();
        services.AddSharedSettings();
        services.AddSharedAdapters();
        services.AddSmartMoney();
        services.AddSmartMoneyEligibility();
        services.AddDashboard();
        services.AddPersonalizedContent();
        return new SmartMoneyApp(server, services.BuildServiceProvider(), account);
    }

    /// <summary>This month's budget on the server, with the given planned expenses.</summary>
    public void CreateBudget(params (string Label, decimal Planned)[] expenses)
    {
        var budgets = Server.Services.GetRequiredService<BudgetStore>();
        var budget = (Budget)budgets.Create(Account.UserId, DateTime.UtcNow);
        var group = budget.Groups.First(g => g.Type == "expense");
        foreach (var (label, planned) in expenses)
        {
            budgets.AddItem(Account.UserId, budget.Id, new Item { Label = label, AmountBudgeted = planned, BudgetGroupId = group.Id, Type = "expense" });
        }
    }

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
