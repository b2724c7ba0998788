/*
 * Shows one bank account picked by a Shell navigation query: setting AccountId looks the account
 * up in the repository's flattened list and binds a new AccountViewModel to the page.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.ViewModels;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using EveryDollar.Common;
using EveryDollar.Shared.Exceptions;

namespace EveryDollar.Domains.BankConnect.Pages;

[QueryProperty(nameof(AccountId), nameof(AccountId))]
public partial class AccountPage
{
    private const string ScreenName = "BankAccount";

    public AccountPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Write-only, so every assignment of a query value reloads the account and replaces the
    /// BindingContext.
    /// </summary>
    public string AccountId
    {
        set => LoadAccount(value);
    }

    private void ToggleSync(object sender, ToggledEventArgs e)
    {
        // This handler only records an analytics event with the new switch state.
        new ElementToggled
        {
            Element = "BankAccountSync",
            Screen = ScreenName,
            Value = e.Value
        }.Track();
    }

    private void LoadAccount(string accountId)
    {
        var repo = Startup.ServiceProvider.GetRequiredService<IAccountsRepository>();
        var errorHandler = Startup.ServiceProvider.GetRequiredService<IErrorHandler>();

        // An unknown id throws instead of leaving the page without a BindingContext.
        var account = repo.FlattenedAccounts.FirstOrDefault(x => x.Id == accountId) ?? throw new AccountNotFountException(accountId);

        BindingContext = new AccountViewModel(account, errorHandler);
    }
}
