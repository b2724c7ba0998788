using EveryDollar.Common;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.Shared.Services;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.DebtSnowball;
using EveryDollar.Shared.LocalStorage;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.Budget.Client;
using Lorrivik.SelsaRa.Budget.Client.Extensions;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;

namespace Budget.Tests;

/// <summary>
/// The budget domain registered as Startup registers it (AddAllocations, AddDebtSnowball, AddBudget,
/// the budget client on the BFF host), over the server stand-in; app-wide services from other
/// areas (feature flags of a free user, settings, error handler) and the device's storage are
/// substitutes.
/// </summary>
public sealed class BudgetApp : IAsyncDisposable
{
    private readonly WebApplication server;

    private BudgetApp(WebApplication server, ServiceProvider services)
    {
        this.server = server;
        Services = services;
    }

    public ServiceProvider Services { get; }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    public static async Task<BudgetApp> StartAsync()
    {
        // Views the view models make (the reset sheet's steps) need a dispatcher; there is no UI thread here.
        DispatcherProvider.SetCurrent(new ImmediateDispatcher());
        var server = await Server.Program.StartAsync();
        var bffHost = new Uri("https://mobile.budgetapp.example/");
        var services = new ServiceCollection();
        services.AddSingleton<HttpMessageHandler>(new Server.LoopbackHandler(new Uri(server.Urls.First())));
        services.AddTransient<IRetryPolicy>(_ => new ExponentialBackoffRetryPolicy(3, 100, 50, 1000));
        services.AddSingleton(Substitute.For<IApiClientLogger>());
        var auth = Substitute.For<IAuthService>();
        auth.GetIdToken().Returns("budget-user-" + Guid.NewGuid());
        auth.IsAuthenticated.Returns(true);
        services.AddSingleton(auth);
        services.AddSingleton(Substitute.For<IUserAgentAttributesProvider>());
        services.AddSingleton(new BudgetClientConfig(bffHost, TimeSpan.FromSeconds(15)));
        services.AddBudgetClient();
        services.AddSingleton(new EveryDollar.Shared.BffClient.BffClientConfig(bffHost, TimeSpan.FromSeconds(15)));

        services.AddSingleton<AppData>();
        services.AddSingleton(Substitute.For<IAppFeatures>());
        services.AddSingleton(Substitute.For<ISettingsRepository>());
        services.AddSingleton(Substitute.For<IErrorHandler>());
        services.AddSingleton<ILocalStorage, MemoryStorage>();
        services.AddSingleton<ILocalDataService, LocalDataService>();
        services.AddSingleton<IDateTimeProvider, DateTimeProvider>();
        services.AddSingleton(TimeProvider.System);

        services.AddAllocations();
        services.AddDebtSnowball();
        services.AddBudget();
        return new BudgetApp(server, services.BuildServiceProvider());
    }

    public async ValueTask DisposeAsync()
    {
        await Services.DisposeAsync();
        await server.DisposeAsync();
    }

    /// <summary>Runs everything at once on the calling thread.</summary>
    private sealed class ImmediateDispatcher : IDispatcherProvider, IDispatcher
    {
        public IDispatcher GetForCurrentThread() => this;
        public bool IsDispatchRequired => false;
        public bool Dispatch(Action action) { action(); return true; }
        public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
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
