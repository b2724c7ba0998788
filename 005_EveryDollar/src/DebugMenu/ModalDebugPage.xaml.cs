/*
 * Debug screen for opening upgrade and account pages and for setting or clearing the stored
 * "ModalLastSeenDate" value. Button handlers and commands navigate either by pushing a new page or
 * by Shell route name, and both date commands use one local data service.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Shared.Controls;
using EveryDollar.Domains.BankConnect.Pages;
using EveryDollar.Shared.User.Pages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using System;
using System.Threading.Tasks;

namespace EveryDollar.DebugMenu;

public partial class ModalDebugPage : ContentPage
{
    public IRelayCommand<string?> SetModalLastSeenDateCommand { get; }
    public IRelayCommand ClearModalLastSeenDateCommand { get; }
    public IAsyncRelayCommand ShowAccountsLoadedPageModalCommand { get; }

    /// <summary>
    /// Resolved from the static provider when the page is built, so that provider must already
    /// exist by then.
    /// </summary>
    private readonly ILocalDataService localDataService = Startup.ServiceProvider.GetRequiredService<ILocalDataService>();

    public ModalDebugPage()
    {
        // Commands are set before InitializeComponent so they already exist when the XAML loads;
        // these get-only properties raise no change notice.
        SetModalLastSeenDateCommand = new RelayCommand<string?>(SetModalLastSeenDate);
        ClearModalLastSeenDateCommand = new RelayCommand(ClearModalLastSeenDate);
        ShowAccountsLoadedPageModalCommand = new AsyncRelayCommand(ShowAccountsLoadedPageModal);
        InitializeComponent();
    }

    private async void ShowUpgradePrimer(object sender, EventArgs e)
    {
        var page = new UpgradePrimerPage();
        await Navigation.PushAsync(page);
    }

    private async void ShowLorrivikPlusUpgradePrimer(object sender, EventArgs e)
    {
        // The route string is the page's type name, so the page must be registered under that
        // name.
        await Shell.Current.GoToAsync(nameof(LorrivikPlusUpgradePrimerPage));
    }

    private static async Task ShowAccountsLoadedPageModal()
    {
        await Shell.Current.GoToAsync(nameof(AccountsLoadedPageModal));
    }

    private void ClearModalLastSeenDate()
    {
        localDataService.Delete("ModalLastSeenDate");
    }

    private async void SetModalLastSeenDate(string? numOfDays)
    {
        ArgumentNullException.ThrowIfNull(numOfDays, nameof(numOfDays));
        // Example: "7" stores today's midnight minus seven days; text that is not an integer makes
        // int.Parse throw.
        await localDataService.SaveAsync("ModalLastSeenDate", (DateTime.Today.Date - TimeSpan.FromDays(int.Parse(numOfDays))));
    }
}
