/*
 * Code-behind for the settings screen. Each time the page appears it copies the view model's
 * notification, whole-number, safe-to-spend and paycheck-planning values into their switches. When
 * the user flips one of the last three, the handler saves the value through the view model and
 * records an ElementToggled tracking event. The notifications switch works differently: it opens
 * the OS settings UI and pops this page. A shared flag lets its handler ignore the one Toggled
 * event that the code raises itself.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Configuration;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SettingsPage
{
    readonly SettingsViewModel viewModel;
    /// <summary>
    /// Set by SetNotificationsToggle when its assignment will actually change the switch, so that
    /// the Toggled event this causes is skipped once.
    /// </summary>
    bool hasBeenToggledBySystem;
    /// <summary>
    /// Blocks repeated taps from starting a second navigation while the first GoToAsync is still
    /// being awaited.
    /// </summary>
    bool isManagingAccount;
    private readonly EnvironmentSettings settings;
    private const string ScreenName = "Settings";

    public SettingsPage()
    {
        // Created before InitializeComponent, so the getter-only property already holds the
        // command when the XAML is loaded.
        LeaveSmartMoneyBetaCommand = new AsyncRelayCommand(OnLeaveSmartMoneyBeta);
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SettingsViewModel>();
        settings = Startup.ServiceProvider.GetRequiredService<EnvironmentSettings>();
    }

    public IAsyncRelayCommand LeaveSmartMoneyBetaCommand { get; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        SetNotificationsToggle();
        SetWholeNumbersSwitch();
        SetSafeToSpendSwitch();
        SetPaycheckPlanningSwitch();
    }

    private async void OnManageAccountTapped(object sender, EventArgs e)
    {
        if (isManagingAccount)
            return;

        isManagingAccount = true;
        await Shell.Current.GoToAsync($"AuthenticatedWebViewPage?Source={settings.ManageAccountUri}");
        isManagingAccount = false;
    }

    private async void OnNotificationSwitchToggled(object? sender, ToggledEventArgs e)
    {
        
        // Tracked before the flag check, so switch changes made by the code are recorded as well.
        LoggingExtensions.Track(new ElementToggled { Element = "Notifications", Screen = ScreenName, Value = e.Value});
        
        if (hasBeenToggledBySystem)
        {
            hasBeenToggledBySystem = false;
            return;
        }

        // Push registration and the stored flag happen only the first time the user turns
        // notifications on. Later changes go straight to the OS settings.
        if (e.Value && !viewModel.HasPreviouslyAllowedPushNotifications())
        {
            Startup.ServiceProvider.GetRequiredService<IBrazeService>().RegisterForPushNotifications(null);
            await viewModel.SetPreviouslyAllowedPushNotifications(true);
        }
        AppInfo.ShowSettingsUI();
        await Navigation.PopAsync(false);
    }

    private void SetNotificationsToggle()
    {
        var previous = NotificationsToggle.IsToggled;
        var current = viewModel.NotificationsEnabled;
        // Example: the switch is off and NotificationsEnabled is true, so the flag becomes true.
        // The assignment below raises Toggled, and the handler clears the flag and returns. If the
        // two values match, no event is raised and the flag stays false.
        hasBeenToggledBySystem = previous != current;
        NotificationsToggle.IsToggled = current;
    }

    private async void OnWholeNumbersSwitchToggle(object sender, ToggledEventArgs e)
    {
        await viewModel.SetDisplayWholeNumberUserPreference(e.Value);
        LoggingExtensions.Track(new ElementToggled { Element = WholeNumbersToggleRef.AutomationId, Screen = ScreenName, Value = e.Value});
    }

    private void SetWholeNumbersSwitch()
    {
        WholeNumbersToggleRef.SetSwitch(viewModel.HasDisplayWholeNumberUserPreference);
    }


    private async void OnSafeToSpendSwitchToggle(object sender, ToggledEventArgs e)
    {
        await viewModel.SetIsSafeToSpendUserPreference(e.Value, CancellationToken.None);
        LoggingExtensions.Track(new ElementToggled { Element = SafeToSpendToggleRef.AutomationId, Screen = ScreenName, Value = e.Value});
    }

    private void SetSafeToSpendSwitch()
    {
        SafeToSpendToggleRef.SetSwitch(viewModel.IsSafeToSpendUserPreference);
    }

    private async void OnSafeToSpendHelpTapped(object sender, EventArgs e)
    {
        await
            EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                // Wrapped in the shared error handler so that a failure to open the browser does
                // not escape this async void handler.
                await Browser.OpenAsync("https://help.budgetapp.example/hc/en-us/articles/11667520933773#safe-to-spend");
            });
    }

    private async void OnPaycheckPlanningSwitchToggle(object sender, ToggledEventArgs e)
    {
        await viewModel.SetIsPaycheckPlanningVisible(e.Value, CancellationToken.None);
        LoggingExtensions.Track(new ElementToggled { Element = PaycheckPlanningToggleRef.AutomationId, Screen = ScreenName, Value = e.Value});
    }

    private void SetPaycheckPlanningSwitch()
    {
        PaycheckPlanningToggleRef.SetSwitch(viewModel.IsPaycheckPlanningVisible);
    }

    /// <summary>
    /// Static because it uses only Shell.Current and needs no page state.
    /// </summary>
    private static async Task OnLeaveSmartMoneyBeta()
    {
        await
            EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.Navigation.PushAsync(new SmartMoneyOptOutPage());
            });
    }
}
