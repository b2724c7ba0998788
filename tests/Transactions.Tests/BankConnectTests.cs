using System.Text.Json.Nodes;
using Com.Nortavex.Openbanking.Connect;
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using NortaVex.Connect.Sdk;
using Plugin.InAppBilling;
using Server.Areas.BankConnectService;
using Server.Areas.SubscriptionService;

namespace Transactions.Tests;

/// <summary>
/// Bank connect behind its premium check: the user buys premium through the app's upgrade flow with
/// a store this test makes answer paid, then works the accounts tab.
/// </summary>
public class BankConnectTests
{
    /// <summary>The upgrade page's steps with the test's paid store: buy, clear the permissions cache, reload the user.</summary>
    private static async Task BuyPremiumAsync(AppOverServer app)
    {
        var subscriptions = app.Server.Services.GetRequiredService<SubscriptionStore>();
        if (subscriptions.Offer("everydollar-premium-annual") is null)
        {
            subscriptions.AddOffer(new JsonObject
            {
                ["provider"] = "google", ["productId"] = "EveryDollar", ["subscriptionId"] = "everydollar-premium-annual",
                ["providerId"] = "everydollar.premium.annual", ["durationMonths"] = 12, ["trialDurationDays"] = 0, ["allowAutoRenew"] = true,
            });
        }

        subscriptions.AddPaidPurchase("paid-token");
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

    [Fact]
    public async Task A_premium_user_connects_a_bank_toggles_an_account_sync_and_removes_the_bank()
    {
        await using var app = await AppOverServer.StartAsync();
        await BuyPremiumAsync(app);
        var bankName = $"Test Bank {Guid.NewGuid():N}";
        app.Server.Services.GetRequiredService<BankConnectStore>().AddInstitution(new Institution
        {
            Name = bankName, Accounts = [new Account { Name = "Checking", Last4 = "1234", Balance = 150000 }],
        });
        var accounts = app.Get<AccountsViewModel>();
        Assert.True(app.Get<EmptyAccountsViewModel>().IsBankConnectEnabled);

        // InstitutionSearchPage: search, pick the bank, register it, the bank's login in the connection
        // flow (the person finishes it), then pull the accounts.
        var search = app.Get<InstitutionsViewModel>();
        search.SearchText = bankName;
        await search.Search();
        var bank = Assert.Single(search.InstitutionViewModels);
        await bank.RegisterInstitution();
        Action<ConnectSession> login = session => session.Done();
        Connect.Started += login;
        try
        {
            Assert.True((await app.Get<INortaVexConnect>().LaunchConnectAsync(bank.LoginUrl)).IsSuccess);
        }
        finally
        {
            Connect.Started -= login;
        }

        await app.Get<IBankConnectApiClient>().PullConnectedAccountsAsync(new CorrelationVector(), CancellationToken.None);

        // The accounts tab lists it; AccountPage's toggle stops its streaming.
        await accounts.RefreshAccountsAsync();
        var checking = Assert.Single(accounts.FlattenedAccountViewModels);
        Assert.Equal((bankName, "Checking", true), (checking.GroupName, checking.Name, checking.Sync));
        var account = app.Get<EveryDollar.Domains.BankConnect.Models.IAccountsRepository>().FlattenedAccounts.Single();
        await new AccountViewModel(account, app.Get<IErrorHandler>()).SyncAccountCommand.ExecuteAsync(false);
        await accounts.RefreshAccountsAsync();
        Assert.False(Assert.Single(accounts.FlattenedAccountViewModels).Sync);

        // The institution's action sheet removes the bank.
        await Assert.Single(accounts.FlattenedAccountViewModels).RemoveAccountGroup();
        Assert.Empty(accounts.FlattenedAccountViewModels);
        await accounts.RefreshAccountsAsync();
        Assert.Empty(accounts.FlattenedAccountViewModels);
    }

    /// <summary>The test's own store: it sells every product, with purchase token "paid-token".</summary>
    private sealed class PaidStore : IInAppBilling
    {
        public string ReceiptData => null;

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = "$79.99" }));

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null) =>
            Task.FromResult(new InAppBillingPurchase { Id = "order-1", ProductId = productId, PurchaseToken = "paid-token", Signature = "signature", State = PurchaseState.Purchased });

        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier) =>
            Task.FromResult(transactionIdentifier.Select(t => (t, true)));
    }
}
