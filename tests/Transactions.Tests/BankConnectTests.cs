using Com.Nortavex.Openbanking.Connect;
using EveryDollar;
using EveryDollar.Common;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Pages;
using EveryDollar.Domains.BankConnect.Pages.Views;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using NortaVex.Connect.Sdk;
using Server.Areas.BankConnectService;
using Server.Areas.TransactionService;
using Tests.Shared;

namespace Transactions.Tests;

/// <summary>
/// Bank connect behind its premium check: the user buys premium through the app's upgrade flow with
/// a store this test makes answer paid, then works the accounts tab as the app's shell builds it;
/// the connected account's bank transactions reach the Transactions tab.
/// </summary>
public class BankConnectTests
{
    [Fact]
    public async Task A_premium_user_connects_a_bank_toggles_an_account_sync_and_removes_the_bank()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        await app.BudgetAsync();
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

        // The app's tabs as the loading page opens them; the accounts tab, refreshed as its
        // pull-to-refresh does: the bank's account row, no empty state.
        var main = Application.Current!.Dispatcher;
        await main.DispatchAsync(() => Application.Current.MainPage = new AppShell());
        await main.DispatchAsync(() => Shell.Current.GoToAsync("//accounts"));
        var page = (AccountsPage)Shell.Current.CurrentPage;
        await main.DispatchAsync(() => page.RefreshCommand.ExecuteAsync(null));
        Assert.Single(page.GetVisualTreeDescendants().OfType<FlattenedAccountView>());
        Assert.False(page.GetVisualTreeDescendants().OfType<EmptyAccountsView>().Single().IsVisible);
        // Once the tab has taken the refresh, the row shows the view model's own wrapper: reading
        // the list makes no new ones.
        object? RowContext() => page.GetVisualTreeDescendants().OfType<FlattenedAccountView>().FirstOrDefault()?.BindingContext;
        for (var waited = 0; RowContext() != accounts.FlattenedAccountViewModels.FirstOrDefault() && waited < 5000; waited += 100)
        {
            await Task.Delay(100);
        }

        Assert.Same(RowContext(), Assert.Single(accounts.FlattenedAccountViewModels));

        // The bank's own transaction, imported on the next refresh, reaches the Transactions tab
        // through the accounts' polling as new and untracked.
        var bankAccounts = app.Server.Services.GetRequiredService<BankConnectStore>();
        var account = app.Get<EveryDollar.Domains.BankConnect.Models.IAccountsRepository>().FlattenedAccounts.Single();
        bankAccounts.AddBankTransactions(account.Id, [new Transaction { Merchant = "Corner Grocer", Amount = -23.45m, Date = DateTime.Today }]);
        await main.DispatchAsync(() => page.RefreshCommand.ExecuteAsync(null));
        var list = app.Get<TransactionsViewModel>();
        for (var waited = 0; !list.Adapter.GetTransactions().Any() && waited < 15000; waited += 100)
        {
            await Task.Delay(100);
        }

        Assert.False(Assert.Single(list.Adapter.GetTransactions(), t => t.Merchant == "Corner Grocer").HasAllocations);

        // The tab's one-tap popup, closed, stays closed.
        await main.DispatchAsync(() => Shell.Current.GoToAsync("//transactions"));
        var popup = Assert.Single(Shell.Current.Navigation.ModalStack);
        await main.DispatchAsync(() => popup.GetVisualTreeDescendants().OfType<Button>().First().Command.Execute(null));
        await Task.Delay(500);
        Assert.Empty(Shell.Current.Navigation.ModalStack);

        // AccountPage's toggle stops its streaming on the server.
        await new AccountViewModel(account, app.Get<IErrorHandler>()).SyncAccountCommand.ExecuteAsync(false);
        Assert.False(bankAccounts.Registrations(app.Account.UserId).Single().Accounts.Single().Sync);

        // The institution's action sheet removes the bank: gone on the server, its row goes.
        await main.DispatchAsync(() => Assert.Single(accounts.FlattenedAccountViewModels).RemoveAccountGroup());
        Assert.Empty(bankAccounts.Registrations(app.Account.UserId));
        Assert.Empty(page.GetVisualTreeDescendants().OfType<FlattenedAccountView>());
    }

    [Fact]
    public async Task A_failed_bank_removal_stops_the_accounts_spinner()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        var bankAccounts = app.Server.Services.GetRequiredService<BankConnectStore>();
        var bank = bankAccounts.AddInstitution(new Institution { Name = $"Test Bank {Guid.NewGuid():N}", Accounts = [new Account { Name = "Checking", Last4 = "1234" }] });
        bankAccounts.StartLogin(app.Account.UserId, bank.Id, fix: false);
        bankAccounts.CompleteLogins(app.Account.UserId);
        var accounts = app.Get<AccountsViewModel>();
        await accounts.RefreshAccountsAsync();

        // The bank was removed elsewhere (the web app) since: the app's removal fails and says so,
        // and the accounts tab's spinner stops.
        bankAccounts.Remove(app.Account.UserId, Assert.Single(bankAccounts.Registrations(app.Account.UserId)).Number);
        await Assert.ThrowsAnyAsync<Exception>(() => Assert.Single(accounts.FlattenedAccountViewModels).RemoveAccountGroup());
        Assert.False(accounts.IsLoadingAccounts);
    }
}
