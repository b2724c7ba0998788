using EveryDollar;
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Configuration;
using EveryDollar.DebugMenu;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.User.Services;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Lorrivik.Mobile.InAppPurchase;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Plugin.InAppBilling;
using Server.Areas.Profile;
using Server.Areas.SubscriptionService;

namespace Profile.Tests;

/// <summary>
/// One class: the purchase tests swap the process-wide billing store, so they must not run side by side.
/// </summary>
public class ProfileTests
{
    [Fact]
    public async Task ChangedSettingAndPreferenceAreKeptAfterARestart()
    {
        await using var app = await ProfileApp.StartAsync();
        await app.Get<ISettingsRepository>().InitializeSettingsAsync(UserPlatformType.Android, CancellationToken.None);
        var settings = app.Create<SettingsViewModel>();

        await settings.SetDisplayWholeNumberUserPreference(false);
        await settings.SetIsPaycheckPlanningVisible(true, CancellationToken.None);

        // The app's services made again, as on the next start (the session restored from the phone's storage):
        // the setting is read from the phone, the preference from the server.
        Startup.RebuildServiceProvider();
        Assert.True(await app.Get<IAuthService>().AuthenticateAsync());
        await app.Get<ISettingsRepository>().InitializeSettingsAsync(UserPlatformType.Android, CancellationToken.None);
        var restarted = app.Create<SettingsViewModel>();
        Assert.False(restarted.HasDisplayWholeNumberUserPreference);
        Assert.True(restarted.IsPaycheckPlanningVisible);
        Assert.True((bool)app.Server.Services.GetRequiredService<ProfileStore>().Preferences(app.Account.UserId)["paycheckPlanningVisible"]!);
    }

    [Fact]
    public async Task DebugMenuSwitchesTheApiEnvironmentAndSignsOut()
    {
        await using var app = await ProfileApp.StartAsync();
        var switcher = app.Create<ApiEnvironmentSwitcherViewModel>();
        switcher.SelectedEnvironment = ApiEnvironment.QA;
        try
        {
            await switcher.SwitchApiEnvironments();

            Assert.Equal(ApiEnvironment.QA, app.Get<EnvironmentSettings>().ApiEnvironment);
            Assert.False(app.Get<IAuthService>().IsAuthenticated);
        }
        finally
        {
            // Back to the environment the other tests' app runs in.
            switcher.SelectedEnvironment = ApiEnvironment.Production;
            await switcher.SwitchApiEnvironments();
        }
    }

    [Fact]
    public async Task FeedbackNeedsARatingAndIsSentWithIt()
    {
        await using var app = await ProfileApp.StartAsync();
        var feedback = app.Create<FeedbackPageViewModel>();
        Assert.False(feedback.HasAppRating);

        feedback.AppRating = 2;
        feedback.AppFeedback = "Hard to find the reminders.";
        await feedback.PostAnswers();

        Assert.True(feedback.IsSubmitted);
        var sent = Assert.Single(app.Server.Services.GetRequiredService<ProfileStore>().Events(app.Account.UserId));
        Assert.Equal((2, "Hard to find the reminders."), ((int)sent["properties"]!["rating"]!, (string)sent["properties"]!["comment"]!));
    }

    [Fact]
    public async Task UpgradeIsRefusedByTheUnpaidStore()
    {
        await using var app = await ProfileApp.StartAsync();
        app.OfferAnnualPlan();
        await app.Get<IUserModel>().LoadDataAsync(CancellationToken.None);
        var upgrade = app.Get<IUpgradeViewModel>();
        await upgrade.FetchPurchaseOptionsAsync();

        await Assert.ThrowsAsync<PurchaseFailedException>(() => upgrade.BuyPurchaseOption(Assert.Single(upgrade.PurchaseOptionViewModels)));

        Assert.False((await app.Get<IUserRepository>().GetUserInfoAsync(CancellationToken.None)).Data.IsPremium);
        Assert.False(app.Get<IUserModel>().IsPremium);
    }

    [Fact]
    public async Task PaidPurchaseMakesTheAccountPremium()
    {
        await using var app = await ProfileApp.StartAsync();

        await BuyWithAPaidStoreAsync(app);

        Assert.True((await app.Get<IUserRepository>().GetUserInfoAsync(CancellationToken.None)).Data.IsPremium);
        Assert.True(app.Get<IUserModel>().IsPremium);
    }

    [Fact]
    public async Task InsightsShowSpendingFromTrackedTransactions()
    {
        await using var app = await ProfileApp.StartAsync();
        await BuyWithAPaidStoreAsync(app);
        var budgets = app.Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        await budgets.CreateBudgetAsync(CancellationToken.None);
        var budget = (await app.Get<IBudgetClient>().GetBudgetAsync(budgets.SelectedBudget.Id, new CorrelationVector(), CancellationToken.None)).Data!;
        var item = (await app.Get<IBudgetClient>().CreateBudgetItemAsync(budget.Id,
            new BudgetItemContract { GroupId = budget.Groups.First(g => g.Type == BudgetItemType.Expense).Id, Label = "Groceries", Type = BudgetItemType.Expense, PlannedAmount = 400m },
            new CorrelationVector(), CancellationToken.None)).Data!;
        // Tracked as the add-transaction screen does: amount, merchant, the item, save.
        foreach (var amount in new[] { 45.50m, 20m })
        {
            var create = app.Get<CreateTransactionViewModel>();
            create.AbsoluteAmount = amount;
            create.Merchant = "Market";
            create.AddAllocations([new AllocationModel { BudgetId = budget.Id, BudgetItemId = item.Id.ToString(), Label = item.Label }]);
            create.AllocationViewModels.Single().AbsoluteAmount = amount;
            await create.SaveAsync(CancellationToken.None);
        }

        var insights = app.Get<IInsightsModel>();
        await insights.SetTimeframeAsync(Timeframe.YearToDate, true);

        Assert.Equal(-65.50m, insights.TotalExpense);
        Assert.Equal(-65.50m, Assert.Single(insights.InsightsBudgets).TotalSpent);
    }

    /// <summary>
    /// The upgrade page's steps with a store the test makes answer paid: buy, clear the
    /// permissions cache, reload the user.
    /// </summary>
    internal static async Task BuyWithAPaidStoreAsync(ProfileApp app)
    {
        app.OfferAnnualPlan();
        app.Server.Services.GetRequiredService<SubscriptionStore>().AddPaidPurchase("token-1");
        CrossInAppBilling.SetCurrentForTests(new PaidStore());
        try
        {
            await app.Get<IUserModel>().LoadDataAsync(CancellationToken.None);
            var upgrade = app.Get<IUpgradeViewModel>();
            await upgrade.FetchPurchaseOptionsAsync();
            await upgrade.BuyPurchaseOption(Assert.Single(upgrade.PurchaseOptionViewModels));
            await app.Get<IBffClient>().ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);
            await app.Get<IUserModel>().LoadDataAsync(CancellationToken.None);
        }
        finally
        {
            CrossInAppBilling.SetCurrentForTests(null);
        }
    }

    /// <summary>The test's own store: it sells every product, with purchase token "token-1".</summary>
    private sealed class PaidStore : IInAppBilling
    {
        public string ReceiptData => null;

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = "$79.99" }));

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null) =>
            Task.FromResult(new InAppBillingPurchase
            {
                Id = "order-1",
                ProductId = productId,
                PurchaseToken = "token-1",
                Signature = "signature",
                State = PurchaseState.Purchased,
            });

        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier) =>
            Task.FromResult(transactionIdentifier.Select(t => (t, true)));
    }
}
