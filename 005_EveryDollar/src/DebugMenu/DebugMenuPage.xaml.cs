/*
 * Code-behind for a debug menu whose handlers each build a debug page and push it onto the
 * navigation stack, resolving any services the page needs from Startup.ServiceProvider. Some
 * handlers use this page's Navigation and others use Shell.Current, and a few are exposed as
 * generated commands through RelayCommand instead of event handlers. The menu also triggers an
 * exception through the shared error handler and an unhandled crash. Its local storage tools read
 * the key typed into the LocalStorageKey entry and use the shared localDataService field to show
 * that key's value, delete it, or clear every key.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Configuration;
using EveryDollar.DebugMenu.ViewModels;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.SelsaRa.MobileBff.Client;

namespace EveryDollar.DebugMenu;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class DebugMenuPage
{
    /// <summary>
    /// Resolved by the field initializer, before the constructor body runs, so
    /// Startup.ServiceProvider must already be built when this page is created.
    /// </summary>
    private readonly ILocalDataService localDataService = Startup.ServiceProvider.GetRequiredService<ILocalDataService>();

    public DebugMenuPage()
    {
        InitializeComponent();
    }

    private async void GoToApiSwitcher(object sender, EventArgs e)
    {
        // The view model is built by hand from the environment settings, the auth service and the
        // provider itself rather than being resolved as a whole from the container.
        var apiEnvironmentSwitcherPage = new ApiEnvironmentSwitcherPage(
            new ApiEnvironmentSwitcherViewModel(Startup.ServiceProvider.GetRequiredService<EnvironmentSettings>(),
                Startup.ServiceProvider.GetRequiredService<IAuthService>(), Startup.ServiceProvider));

        await Navigation.PushAsync(apiEnvironmentSwitcherPage);
    }

    private async void LogException(object sender, EventArgs e)
    {
        // The throwing delegate is given to the shared error handler, so the exception takes that
        // handler's path instead of being thrown directly in this event handler.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() =>
        {
            throw new Exception("This exception was intentionally thrown and should be handled as a non-fatal event");
        });
    }

    private void CrashApp(object sender, EventArgs e)
    {
        // Nothing here catches this exception, so it leaves the UI event handler.
        throw new Exception("This was an intentional crash for debugging purposes");
    }

    /// <summary>
    /// RelayCommand generates a GoToLottieDebugPageCommand property for binding. The method is
    /// static and has no instance Navigation, so it navigates through Shell.Current.
    /// </summary>
    [RelayCommand]
    private static async Task GoToLottieDebugPage()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.Navigation.PushAsync(new LottieDebugPage());
        });
    }

    private async void GoToControlSandbox(object sender, EventArgs e)
    {
        var controlsSandboxViewModel = new ControlsSandboxViewModel();
        var controlSandboxPage = new ControlSandboxPage(controlsSandboxViewModel);
        await Navigation.PushAsync(controlSandboxPage);
    }

    private void GoToNotificationsDebugPage(object sender, EventArgs e)
    {
        var scheduleNotifications = Startup.ServiceProvider.GetRequiredService<IScheduleNotifications>();
        var viewModel = new NotificationsDebugViewModel(scheduleNotifications);
        var page = new NotificationsDebugPage(viewModel);

        Navigation.PushAsync(page);
    }
    
    private void GoToModalDebugPage(object sender, EventArgs e)
    {
        Navigation.PushAsync(new ModalDebugPage());
    }

    private void GoToAuthenticationDebugPage(object sender, EventArgs e)
    {
        Navigation.PushAsync(new AuthenticationDebugPage());
    }

    private async void GoToSmartMoney(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new SmartMoneyDebugPage());
    }

    private void GoToBrazeDebug(object sender, EventArgs e)
    {
        Navigation.PushAsync(new BrazeDebugPage());
    }

    private void GoToBffOptionsDebugPage(object sender, EventArgs e)
    {
        var bffClient = Startup.ServiceProvider.GetRequiredService<IBffClient>();

        Navigation.PushAsync(new BffDebugPage(bffClient));
    }

    private void GoToOnboardingDebugPage(object? sender, EventArgs e)
    {
        Navigation.PushAsync(new OnboardingDebugPage());
    }

    private void GoToDashboardDebugPage(object sender, EventArgs e)
    {
        Navigation.PushAsync(new DashboardDebugPage());
    }

    private async void GoToLocalStorageDebug(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new LocalStorageDebugPage());
    }

    /// <summary>
    /// The generated command drops the "On" prefix and "Async" suffix, giving
    /// GoToPersonalizedContentDebugPageTappedCommand.
    /// </summary>
    [RelayCommand]
    private async Task OnGoToPersonalizedContentDebugPageTappedAsync()
    {
        await Navigation.PushAsync(new PersonalizedContentDebugPage());
    }

    [RelayCommand]
    private async Task OnGoToTrustedAuthenticatedWebViewTappedAsync()
    {
        var envSettings = Startup.ServiceProvider.GetRequiredService<EnvironmentSettings>();
        // The URI is percent-encoded so that its own characters, such as slashes and question
        // marks, stay inside the Source query value instead of breaking the route string.
        var source = Uri.EscapeDataString(envSettings.ProtectionsHomeAndAutoUri.ToString());
        await Shell.Current.GoToAsync($"AuthenticatedWebViewPage?Source={source}");
    }

    private async void GoToUnitPage(object sender, EventArgs e)
    {
        await Shell.Current.Navigation.PushAsync(new UnitDebugPage());
    }

    private async void GoToUserDataDebugPage(object sender, EventArgs e)
    {
        await Shell.Current.Navigation.PushAsync(new UserDataDebugPage());
    }

    [RelayCommand]
    private static async Task GoToBottomSheetDialog()
    {
        await Shell.Current.Navigation.PushAsync(new BottomSheetDebugPage());
    }

    private async void GoToBudgetDebug(object sender, EventArgs e)
    {
        await Shell.Current.Navigation.PushAsync(new BudgetDebugPage());
    }

    private async void CleanLocalStorage(object sender, EventArgs e)
    {
        // An empty or whitespace-only key switches to clearing every key, after a confirmation.
        if (string.IsNullOrWhiteSpace(LocalStorageKey.Text))
        {
            // DisplayAlert returns true only when the accept button is chosen.
            var shouldDisableVintage = await DisplayAlert(
                "Are you sure you want to delete all the Keys in the Local Storage?",
                "Instead, you can inform a specific Key to delete.",
                "Yes, Cear All",
                "Cancel");

            if (shouldDisableVintage)
            {
                localDataService.ClearAllKeys();
            }

            // Returns whatever the answer is, so the single-key delete below never runs on a blank
            // key.
            return;
        }

        var shouldDisableVintagee = await DisplayAlert(
            "Are you sure you want to delete this Key from the Local Storage?",
            $"{LocalStorageKey.Text}",
            "Yes, Cear it",
            "Cancel");

        if (!shouldDisableVintagee)
        {
            return;
        }

        localDataService.Delete(LocalStorageKey.Text);
        // The entry is emptied only after a confirmed delete. A cancel leaves the text for another
        // try.
        LocalStorageKey.Text = string.Empty;
    }

    private void CheckThisKeyValue(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(LocalStorageKey.Text))
        {
            return;
        }

        // The success result of TryLoad is not checked, so the alert shows whatever maybeValue
        // holds after the call.
        localDataService.TryLoad<string>(LocalStorageKey.Text, out var maybeValue);
        
        DisplayAlert("Key Value:", maybeValue, "Ok");
    }
}
