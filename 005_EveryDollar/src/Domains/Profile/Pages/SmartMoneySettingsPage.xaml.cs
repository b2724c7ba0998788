/*
 * Settings screen exposing seven async commands, each of which either navigates through Shell to a
 * subpage or signs the user out. The constructor builds the commands and resolves the status bar
 * service before the markup loads. OnAppearing recolors the status bar whenever the page is shown.
 * Every command body runs inside the shared error handler, so failures are handled there.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.DebugMenu;
using EveryDollar.Domains.Profile.Pages.Views;
using EveryDollar.Shared.Controls.Navigation;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using RdsButtons = Lorrivik.DesignSystem.Mobile.Styles.Buttons;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneySettingsPage : ContentPage
{
    /// <summary>
    /// Resolved once in the constructor; GetRequiredService throws if the service is not
    /// registered, so Startup.ServiceProvider must exist before this page is created.
    /// </summary>
    private readonly IStatusBarService statusBarService;

    public SmartMoneySettingsPage()
    {
        // Commands are created before InitializeComponent so they already exist when the markup
        // loads; the properties are get-only, so they cannot be replaced later.
        DebugMenuCommand = new AsyncRelayCommand(GoToDebugMenuAsync);
        AboutCommand = new AsyncRelayCommand(GoToAboutAsync);
        BetaExperienceCommand = new AsyncRelayCommand(GoToBetaExperienceAsync);
        ManageAccountCommand = new AsyncRelayCommand(GoToManageAccountAsync);
        SignOutCommand = new AsyncRelayCommand(SignOutAsync);
        SupportCommand = new AsyncRelayCommand(GoToSupportAsync);
        PreferencesCommand = new AsyncRelayCommand(GoToPreferencesAsync);

        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();

        InitializeComponent();
    }

    public IAsyncRelayCommand DebugMenuCommand { get; }

    public IAsyncRelayCommand AboutCommand { get; }

    public IAsyncRelayCommand BetaExperienceCommand { get; }

    public IAsyncRelayCommand ManageAccountCommand { get; }

    public IAsyncRelayCommand SignOutCommand { get; }

    public IAsyncRelayCommand SupportCommand { get; }

    public IAsyncRelayCommand PreferencesCommand { get; }

    protected override void OnAppearing()
    {
        // This runs on every appearance, so the gray is reapplied whenever the user returns to
        // this page.
        statusBarService.SetStatusBarColor(RdsColors.Gray6.ToColor());
        base.OnAppearing();
    }

    private static async Task GoToDebugMenuAsync()
    {
        // The route is the page's class name taken via nameof, so the Shell route must be
        // registered under that same name.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => { await Shell.Current.GoToAsync(nameof(DebugMenuPage)); });
    }

    private static async Task GoToAboutAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // String routes are resolved by Shell only when the command runs; an unregistered name
            // fails then and reaches the error handler.
            await Shell.Current.GoToAsync("SmartMoneyAboutPage");
        });
    }

    private static async Task GoToBetaExperienceAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("SmartMoneyBetaPage");
        });
    }

    private static async Task GoToManageAccountAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("SmartMoneyManageAccountPage");
        });
    }

    private static async Task GoToSupportAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("SmartMoneySupportPage");
        });
    }

    private static async Task GoToPreferencesAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("SmartMoneyPreferencesPage");
        });
    }

    private async Task SignOutAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The first argument names this method as the caller.
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync("SmartMoneySettingsPage.SignOutAsync", "debug");
        });
    }
}
