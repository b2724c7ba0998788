using Lorrivik.Mobile.InAppPurchase;
using Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;

namespace Clients.Tests;

public class ClientJobsTests
{
    [Fact]
    public async Task CreatedBudgetItemIsReadBackWithTheBudget()
    {
        var server = new BffServer();
        server.AddAccount("id-token", "axid-1", "pat@example.com", isPremium: false);
        server.AddBudget("b-2026-12", new DateTime(2026, 12, 1), 7, "Food");
        var budgetClient = AppClients.Build(server, "id-token").GetRequiredService<IBudgetClient>();

        var created = await budgetClient.CreateBudgetItemAsync("b-2026-12",
            new BudgetItemContract { GroupId = 7, Label = "Groceries", Type = BudgetItemType.Expense, PlannedAmount = 450m },
            new CorrelationVector(), CancellationToken.None);
        var budget = await budgetClient.GetBudgetAsync("b-2026-12", new CorrelationVector(), CancellationToken.None);

        Assert.True(created.IsSuccessful);
        Assert.True(budget.IsSuccessful);
        var item = Assert.Single(Assert.Single(budget.Data!.Groups).Items);
        Assert.Equal(created.Data!.Id, item.Id);
        Assert.Equal(("Groceries", 450m, BudgetItemType.Expense), (item.Label, item.PlannedAmount, item.Type));
    }

    [Fact]
    public async Task UserDataOfAFreeAccountIsNotPremium()
    {
        var server = new BffServer();
        server.AddAccount("id-token", "axid-1", "pat@example.com", isPremium: false);
        var bffClient = AppClients.Build(server, "id-token").GetRequiredService<IBffClient>();

        var user = await bffClient.GetUserDataAsync(new CorrelationVector(), CancellationToken.None);

        Assert.True(user.IsSuccessful);
        Assert.Equal(("axid-1", "pat@example.com", false), (user.Data!.UserId, user.Data.Email, user.Data.IsPremium));
    }

    [Fact]
    public async Task BffClientSendsTheBearerIdTokenAndUserAgentAttributes()
    {
        var server = new BffServer();
        server.AddAccount("id-token", "axid-1", "pat@example.com", isPremium: true);
        var bffClient = AppClients.Build(server, "id-token").GetRequiredService<IBffClient>();

        await bffClient.GetUserDataAsync(new CorrelationVector(), CancellationToken.None);

        var request = Assert.Single(server.Requests);
        Assert.Equal("https://mobile.budgetapp.example/api/user", request.RequestUri!.ToString());
        Assert.Equal("Bearer id-token", request.Headers.Authorization!.ToString());
        var attributes = Assert.Single(request.Headers.GetValues("User-Agent-Attributes"));
        Assert.Contains("client=\"everydollar\"", attributes);
        Assert.Contains("channel=\"native/android\"", attributes);
    }

    [Fact]
    public async Task UnpaidStorePurchaseIsRefusedAndNothingIsActivated()
    {
        var activator = new RecordingActivator();
        var services = new ServiceCollection();
        services.AddSingleton<IPurchaseActivator>(activator);
        services.AddSingleton<IInAppBillingPluginWrapper, InAppBillingPluginWrapper>();
        services.AddSingleton<IPurchaser, InAppBillingPurchaser>();
        var purchaser = services.BuildServiceProvider().GetRequiredService<IPurchaser>();

        await Assert.ThrowsAsync<PurchaseFailedException>(() =>
            purchaser.PurchaseSubscriptionAsync("everydollar-premium-annual", "everydollar.premium.annual", "axid-1"));
        Assert.Equal(0, activator.Activations);
    }

    private sealed class RecordingActivator : IPurchaseActivator
    {
        public int Activations { get; private set; }

        public Task<bool> ActivateApplePurchaseAsync(string subscriptionId, string receipt, string productId, string transactionId) => Task.FromResult(++Activations > 0);

        public Task<bool> ActivateGooglePurchaseAsync(string subscriptionId, string orderId, string productId, string purchaseToken) => Task.FromResult(++Activations > 0);
    }
}
