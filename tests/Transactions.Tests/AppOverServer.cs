using EveryDollar;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Microsoft.AspNetCore.Builder;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Server.Areas.IdentityProvider;

// One app per process (the tests share it and its server), so the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Transactions.Tests;

/// <summary>
/// The app as its own start builds it (MauiProgram.CreateMauiApp) over the server stand-in: all its
/// HTTP traffic ends in the loopback handler. One app per process (UseExceptionLogger); each instance
/// rebuilds its services as the app does (Startup.RebuildServiceProvider) and signs in through the
/// app's own sign-in as a new account, so it starts free and empty.
/// </summary>
public sealed class AppOverServer : IAsyncDisposable
{
    private static readonly Lazy<Task<WebApplication>> Started = new(async () =>
    {
        var server = await global::Server.Program.StartAsync();
        var main = new Host.HostDispatcher(TextWriter.Null);
        DispatcherProvider.SetCurrent(main);
        Host.DeviceFeatures.Install(Directory.CreateTempSubdirectory("txn-tests").FullName, main, TextWriter.Null);
        MauiProgram.CreateHttpMessageHandler = () => new global::Server.LoopbackHandler(new Uri(server.Urls.First()));
        // The app's window, as the phone opens it: the app's main-thread scheduler is its dispatcher.
        await main.Run(() => Task.FromResult(MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>().CreateWindow(null)));
        return server;
    });

    public WebApplication Server { get; private init; }

    public IServiceProvider Services => Startup.ServiceProvider;

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    public static async Task<AppOverServer> StartAsync()
    {
        var server = await Started.Value;
        Startup.RebuildServiceProvider();
        var email = $"pat-{Guid.NewGuid():N}@example.com";
        server.Services.GetRequiredService<AccountStore>().SignUp(email, "secret-1", "Pat", "Doe");
        // The host's browser sign-in (Host.WebSignIn), answering the sign-in page with this account.
        Host.DeviceFeatures.Set(typeof(WebAuthenticator), new Host.WebSignIn(
            new Uri(server.Urls.First()), question => Task.FromResult(question.EndsWith("Email:") ? email : "secret-1")));
        Assert.True(await Startup.ServiceProvider.GetRequiredService<IAuthService>().LoginAsync());
        return new AppOverServer { Server = server };
    }

    /// <summary>This month's budget, loaded and created as the app does (loading, then the empty budget's create).</summary>
    public async Task<string> BudgetAsync()
    {
        var budgets = Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        await budgets.CreateBudgetAsync(CancellationToken.None);
        return budgets.SelectedBudget.Id;
    }

    /// <summary>An expense item planned at 300 in the budget's first expense group.</summary>
    public async Task<BudgetItemContract> AddItemAsync(string budgetId, string label)
    {
        var budgets = Get<IBudgetClient>();
        var budget = (await budgets.GetBudgetAsync(budgetId, new CorrelationVector(), CancellationToken.None)).Data;
        var group = budget.Groups.First(g => g.Type == BudgetItemType.Expense);
        return (await budgets.CreateBudgetItemAsync(budgetId,
            new BudgetItemContract { GroupId = group.Id, Label = label, Type = BudgetItemType.Expense, PlannedAmount = 300m },
            new CorrelationVector(), CancellationToken.None)).Data;
    }

    /// <summary>The item as the server's budget answer now has it.</summary>
    public async Task<BudgetItemContract> ItemAsync(string budgetId, long itemId) =>
        (await Get<IBudgetClient>().GetBudgetAsync(budgetId, new CorrelationVector(), CancellationToken.None)).Data
            .Groups.SelectMany(g => g.Items).Single(i => i.Id == itemId);

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
