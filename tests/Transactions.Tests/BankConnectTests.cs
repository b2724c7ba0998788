using Com.Nortavex.Openbanking.Connect;
using EveryDollar.Common;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using NortaVex.Connect.Sdk;
using Server.Areas.BankConnectService;
using Tests.Shared;

namespace Transactions.Tests;

/// <summary>
/// Bank connect behind its premium check: the user buys premium through the app's upgrade flow with
/// a store this test makes answer paid, then works the accounts tab.
/// </summary>
public class BankConnectTests
{
    [Fact]
    public async Task A_premium_user_connects_a_bank_toggles_an_account_sync_and_removes_the_bank()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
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
}
