/*
 * Drives profile, settings, debug menu, content feed, feedback, upgrade and insights features
 * through the app's real service provider. AppOverServer starts that provider against a local
 * server, and the tests read the server's stores to check what reached it. Some tests rebuild the
 * provider to act as a fresh start. The UI tests dispatch onto the app's dispatcher and walk the
 * shell's visual tree.
 */
using EveryDollar;
using EveryDollar.Common;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Common.User;
using EveryDollar.Configuration;
using EveryDollar.DebugMenu;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Insights;
using EveryDollar.Domains.Insights.Controls;
using EveryDollar.Domains.Insights.Exceptions;
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.Subviews;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Domains.Transactions;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Authentication;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.User.Pages;
using EveryDollar.Shared.User.Services;
using EveryDollar.Shared.User.Views;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Server.Areas.Profile;
using Tests.Shared;

namespace Profile.Tests;

/// <summary>
/// One class: the purchase tests swap the process-wide billing store, so they must not run side by side.
/// </summary>
public class ProfileTests
{
    [Fact]
    public async Task ChangedSettingAndPreferenceAreKeptAfterARestart()
    {
        // Each test starts its own app over the server and disposes it at the end through await
        // using.
        await using var app = await AppOverServer.StartAsync();
        // Settings are loaded for the platform before the view model is created, so it starts from
        // them.
        await app.Get<ISettingsRepository>().InitializeSettingsAsync(UserPlatformType.Android, CancellationToken.None);
        var settings = app.Create<SettingsViewModel>();

        // One change of each kind: the whole-number display preference turned off, and paycheck
        // planning made visible.
        await settings.SetDisplayWholeNumberUserPreference(false);
        await settings.SetIsPaycheckPlanningVisible(true, CancellationToken.None);

        // The app's services made again, as on the next start (the session restored from the phone's storage):
        // the setting is read from the phone, the preference from the server.
        Startup.RebuildServiceProvider();
        // The rebuilt auth service must restore the session from the phone's storage before any
        // server call.
        Assert.True(await app.Get<IAuthService>().AuthenticateAsync());
        await app.Get<ISettingsRepository>().InitializeSettingsAsync(UserPlatformType.Android, CancellationToken.None);
        var restarted = app.Create<SettingsViewModel>();
        // The whole-number preference read back as false shows the local setting outlived the
        // rebuild.
        Assert.False(restarted.HasDisplayWholeNumberUserPreference);
        Assert.True(restarted.IsPaycheckPlanningVisible);
        // The server's ProfileStore must hold the paycheckPlanningVisible preference for this
        // account, so it was sent and not only kept locally.
        Assert.True((bool)app.Server.Services.GetRequiredService<ProfileStore>().Preferences(app.Account.UserId)["paycheckPlanningVisible"]!);
    }

    [Fact]
    public async Task DebugMenuSwitchesTheApiEnvironmentAndSignsOut()
    {
        await using var app = await AppOverServer.StartAsync();
        // The choice is made on SelectedEnvironment first; SwitchApiEnvironments applies it.
        var switcher = app.Create<ApiEnvironmentSwitcherViewModel>();
        switcher.SelectedEnvironment = ApiEnvironment.QA;
        try
        {
            await switcher.SwitchApiEnvironments();

            Assert.Equal(ApiEnvironment.QA, app.Get<EnvironmentSettings>().ApiEnvironment);
            // The switch must leave the app on QA and signed out.
            Assert.False(app.Get<IAuthService>().IsAuthenticated);
        }
        finally
        {
            // Back to the environment the other tests' app runs in.
            switcher.SelectedEnvironment = ApiEnvironment.Production;
            // Runs even when an assertion fails, so the process is not left on QA for later tests.
            await switcher.SwitchApiEnvironments();
        }
    }

    [Fact]
    public async Task SigningOutWhileTheStartRefreshesAnExpiringSessionKeepsItSignedOut()
    {
        await using var app = await AppOverServer.StartAsync();
        // The session kept on the phone, its id token minutes from expiry: the next start refreshes it.
        var storage = app.Get<ISecureStorage<AuthData>>();
        var stored = await storage.RetrieveAsync(AuthService.StorageKey);
        // The with-expression copies the record, so every other field of the session stays as
        // stored.
        await storage.StoreAsync(AuthService.StorageKey, stored with { IdTokenExpiresAt = DateTimeOffset.UtcNow.AddMinutes(2) });
        // The rebuilt provider makes the next AuthenticateAsync act as a new start that reads this
        // record.
        Startup.RebuildServiceProvider();
        var auth = app.Get<IAuthService>();

        // Not awaited: the refresh starts and the logout runs while it may still be in flight.
        var starting = auth.AuthenticateAsync();
        await auth.LogoutAsync();
        // Awaited only after logout, so the refresh's completion must not bring the session back.
        await starting;

        Assert.False(auth.IsAuthenticated);
        // The key must be empty afterwards, not rewritten by the late refresh.
        Assert.Null(await storage.RetrieveAsync(AuthService.StorageKey));
    }

    [Fact]
    public async Task TheFeedFollowsItsCardsAfterThePageOpenedFromItIsClosed()
    {
        await using var app = await AppOverServer.StartAsync();
        // UI work goes through the application's dispatcher, which owns the shell and its pages.
        var main = Application.Current!.Dispatcher;
        await main.DispatchAsync(() => Application.Current.MainPage = new AppShell());
        await main.DispatchAsync(() => Shell.Current.GoToAsync("//dashboard"));
        var feed = await main.DispatchAsync(() => new ContentFeedPage());
        // The feed is pushed onto the dashboard's stack; a web view page is then pushed over it
        // and popped.
        await main.DispatchAsync(() => Shell.Current.Navigation.PushAsync(feed));
        // A card's page opened from the feed, then closed: the feed shows again.
        await main.DispatchAsync(() => Shell.Current.Navigation.PushAsync(new AuthenticatedWebViewPage()));
        await main.DispatchAsync(() => Shell.Current.Navigation.PopAsync());

        var followed = false;
        ((IContentFeedViewModel)feed.BindingContext).PropertyChanged += (_, e) => followed |= e.PropertyName == nameof(IContentFeedViewModel.ContentCardViewModels);
        // Refreshing the cards model must reach the feed's view model even though the feed was
        // covered and then uncovered.
        app.Get<IContentCardsModel>().RefreshContentCards();

        Assert.True(followed);
    }

    [Fact]
    public async Task FeedbackNeedsARatingAndIsSentWithIt()
    {
        await using var app = await AppOverServer.StartAsync();
        var feedback = app.Create<FeedbackPageViewModel>();
        // A new feedback view model starts with no rating.
        Assert.False(feedback.HasAppRating);

        feedback.AppRating = 2;
        feedback.AppFeedback = "Hard to find the reminders.";
        await feedback.PostAnswers();

        Assert.True(feedback.IsSubmitted);
        // Exactly one event is stored for this user, with rating 2 and the comment under its
        // properties.
        var sent = Assert.Single(app.Server.Services.GetRequiredService<ProfileStore>().Events(app.Account.UserId));
        Assert.Equal((2, "Hard to find the reminders."), ((int)sent["properties"]!["rating"]!, (string)sent["properties"]!["comment"]!));
    }

    [Fact]
    public async Task UpgradeIsRefusedByTheUnpaidStore()
    {
        await using var app = await AppOverServer.StartAsync();
        await app.Get<IUserModel>().LoadDataAsync(CancellationToken.None);
        // The upgrade link of a deal no longer on offer, followed over the app's shell: the page's first
        // load finds no plan and shows its missing-subscription view ("Oh shoot . . .").
        var main = Application.Current!.Dispatcher;
        await main.DispatchAsync(() => Application.Current.MainPage = new AppShell());
        await main.DispatchAsync(() => app.Get<IDeepLinkNavigationService>().GoToUpgradeAsync("googleProductId=everydollar.premium.spring-deal"));
        // The upgrade link opens the purchase page as the one modal page on the shell.
        var page = (UpgradePurchasePage)Assert.Single(Shell.Current.Navigation.ModalStack);
        // The parent of the MissingSubscription view is the element whose visibility shows or
        // hides it.
        var missing = (VisualElement)page.GetVisualTreeDescendants().OfType<MissingSubscription>().Single().Parent;
        // The page's first load finishes asynchronously, so this polls every 100 ms for up to 5000
        // ms; the assertion below fails if the view never shows.
        for (var waited = 0; !missing.IsVisible && waited < 5000; waited += 100)
        {
            await Task.Delay(100);
        }

        Assert.True(missing.IsVisible);

        // The plan offered, "See Upgrade Options" shows it: "Your Plan:" and the plan's row.
        PaidPurchase.OfferAnnualPlan(app.Server);
        // The page's load command runs again on the dispatcher, replacing the missing view with
        // the plan options.
        await main.DispatchAsync(() => page.LoadDefaultSubscriptionsCommand.ExecuteAsync(null));
        var labels = page.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToList();
        Assert.Contains("Your Plan:", labels);
        // Exactly one purchase option is expected, and its duration text must be among the page's
        // labels.
        Assert.Contains(Assert.Single(page.ViewModel.PurchaseOptionViewModels).DurationText, labels);

        // "Upgrade Now": the store stand-in refuses, the app shows "Upgrade Unsuccessful".
        await main.DispatchAsync(() => page.UpgradeCommand.ExecuteAsync(null));
        Assert.Contains("Upgrade Unsuccessful", Shell.Current.CurrentPage.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text));

        // After the refused purchase, neither the server's user info nor the local user model may
        // report premium.
        Assert.False((await app.Get<IUserRepository>().GetUserInfoAsync(CancellationToken.None)).Data.IsPremium);
        Assert.False(app.Get<IUserModel>().IsPremium);
    }

    [Fact]
    public async Task PaidPurchaseMakesTheAccountPremium()
    {
        await using var app = await AppOverServer.StartAsync();

        // BuyAsync works over both the app's services and the server; afterwards both sides must
        // report premium.
        await PaidPurchase.BuyAsync(app.Services, app.Server);

        Assert.True((await app.Get<IUserRepository>().GetUserInfoAsync(CancellationToken.None)).Data.IsPremium);
        Assert.True(app.Get<IUserModel>().IsPremium);
    }

    [Fact]
    public async Task InsightsShowSpendingFromTrackedTransactions()
    {
        await using var app = await AppOverServer.StartAsync();
        // The debug menu's premium switch alone: the server still refuses a free account.
        app.Get<IUserModel>().IsPremium = true;
        await Assert.ThrowsAsync<InsightsUnavailableException>(() => app.Get<IInsightsModel>().SetTimeframeAsync(Timeframe.YearToDate, true));
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        var budgets = app.Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        // Budgets are loaded, then one is created, so SelectedBudget has a budget for the fetch
        // below.
        await budgets.CreateBudgetAsync(CancellationToken.None);
        // The full budget is fetched to reach its groups; the new item goes into the first expense
        // group.
        var budget = (await app.Get<IBudgetClient>().GetBudgetAsync(budgets.SelectedBudget.Id, new CorrelationVector(), CancellationToken.None)).Data!;
        var item = (await app.Get<IBudgetClient>().CreateBudgetItemAsync(budget.Id,
            new BudgetItemContract { GroupId = budget.Groups.First(g => g.Type == BudgetItemType.Expense).Id, Label = "Groceries", Type = BudgetItemType.Expense, PlannedAmount = 400m },
            new CorrelationVector(), CancellationToken.None)).Data!;
        // Tracked as the add-transaction screen does: amount, merchant, the item, save.
        foreach (var amount in new[] { 45.50m, 20m })
        {
            // Each pass fills the view model with an amount, a merchant and one allocation to the
            // item, then saves.
            var create = app.Get<CreateTransactionViewModel>();
            create.AbsoluteAmount = amount;
            create.Merchant = "Market";
            create.AddAllocations([new AllocationModel { BudgetId = budget.Id, BudgetItemId = item.Id.ToString(), Label = item.Label }]);
            // The allocation is given the whole transaction amount, so all of it lands on the
            // item.
            create.AllocationViewModels.Single().AbsoluteAmount = amount;
            await create.SaveAsync(CancellationToken.None);
        }

        var insights = app.Get<IInsightsModel>();
        await insights.SetTimeframeAsync(Timeframe.YearToDate, true);

        // 45.50 plus 20 is 65.50, reported as a negative expense total, and all of it sits under
        // the one budget.
        Assert.Equal(-65.50m, insights.TotalExpense);
        Assert.Equal(-65.50m, Assert.Single(insights.InsightsBudgets).TotalSpent);
    }

    [Fact]
    public async Task MonthlyIncomeLegendNamesAnIncomeTrackedSinceTheInsightsTabWasShown()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        var budgets = app.Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        await budgets.CreateBudgetAsync(CancellationToken.None);
        // The current dispatcher provider is used as the dispatcher itself, which the cast
        // requires it to implement.
        var main = (IDispatcher)DispatcherProvider.Current;
        // The view is created, and the timeframe set once, before any income is tracked.
        var view = await main.DispatchAsync(() => new LcMonthlyIncomeView());
        await app.Get<IMonthlyIncomeViewModel>().SetTimeFrameAsync(Timeframe.YearToDate);

        // Income from a new item tracked, then the tab shown again (its refresh of the same
        // timeframe): the legend under the redrawn columns names the item.
        var budget = (await app.Get<IBudgetClient>().GetBudgetAsync(budgets.SelectedBudget.Id, new CorrelationVector(), CancellationToken.None)).Data!;
        var item = (await app.Get<IBudgetClient>().CreateBudgetItemAsync(budget.Id,
            new BudgetItemContract { GroupId = budget.Groups.First(g => g.Type == BudgetItemType.Income).Id, Label = "Side Job", Type = BudgetItemType.Income, PlannedAmount = 300m },
            new CorrelationVector(), CancellationToken.None)).Data!;
        var create = app.Get<CreateTransactionViewModel>();
        // Set to income, so the 300 is tracked as income against the Side Job item.
        create.TransactionType = TransactionType.Income;
        create.AbsoluteAmount = 300m;
        create.Merchant = "Client";
        create.AddAllocations([new AllocationModel { BudgetId = budget.Id, BudgetItemId = item.Id.ToString(), Label = item.Label }]);
        create.AllocationViewModels.Single().AbsoluteAmount = 300m;
        await create.SaveAsync(CancellationToken.None);
        // Refreshing the same timeframe must redraw the existing view's legend.
        await app.Get<IInsightsViewModel>().RefreshCurrentTimeframeAsync();

        // The legend belongs to the view, so it is read on the dispatcher.
        var legend = await main.DispatchAsync(() => view.GetVisualTreeDescendants().OfType<InsightsLegend>().Single().ItemsSource.Cast<LegendInfo>().ToList());
        Assert.Contains("Side Job", legend.Select(l => l.Name));
    }
}
