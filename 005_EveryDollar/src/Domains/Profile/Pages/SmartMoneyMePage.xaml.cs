/*
 * Code-behind for a profile page that takes its status bar service and view model from the
 * app-wide service provider. Each time the page appears it tints the status bar. The settings
 * command navigates by Shell route and then logs a tap event.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Services;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SmartMoneyMePage
{
    private readonly IStatusBarService statusBarService;

    public SmartMoneyMePage()
    {
        // The command is created before InitializeComponent, so it already exists when the XAML
        // loads.
        SettingsCommand = new AsyncRelayCommand(GoToSettingsAsync);
        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
        InitializeComponent();
        BindingContext = Startup.ServiceProvider.GetRequiredService<SmartMoneyProfileViewModel>();
    }

    protected override void OnAppearing()
    {
        // Light blue status bar to match header
        statusBarService.SetStatusBarColor(RdsColors.Blue50.ToColor());

        base.OnAppearing();
    }

    public IAsyncRelayCommand SettingsCommand { get; }

    async Task GoToSettingsAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => { await Shell.Current.GoToAsync("SmartMoneySettingsPage"); });
        // The tap event is sent only after the wrapped navigation call returns.
        new ElementTapped
        {
            Screen = "Me", Element = "SettingsButton"
        }.Track();
    }
}
