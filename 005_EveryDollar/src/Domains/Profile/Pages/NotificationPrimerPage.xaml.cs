/*
 * Prompts the user to allow notifications, using a view model from the app's service provider as
 * binding context. Appearing records that the primer was shown, and cancelling moves straight to
 * the next launch step. Allowing records the choice, opens system settings on Android, then
 * registers for push.
 */
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Profile.Pages;

public partial class NotificationPrimerPage : ContentPage
{
    private readonly NotificationPrimerViewModel viewModel;
    /// <summary>
    /// Blocks repeat taps; it is cleared only by the error handler's second callback, so after a
    /// normal run it stays set.
    /// </summary>
    private bool isAllowingNotifications;

    public NotificationPrimerPage()
    {
        InitializeComponent();
        
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<NotificationPrimerViewModel>();
    }
    
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        
        await viewModel.SetPreviouslyShownNotificationPrimer();
    }

    private async static Task NavigateToNextPage()
    {
        var appLaunchFlowRouter = Startup.ServiceProvider.GetRequiredService<IAppLaunchFlowRouter>();
        await appLaunchFlowRouter.GoToNextAsync();
    }

    private async void OnCancelTapped(object sender, EventArgs e)
    {
        await NavigateToNextPage();
    }

    private async void OnAllowNotificationClicked(object sender, EventArgs e)
    {
        if (isAllowingNotifications)
        {
            return;
        }
        
        isAllowingNotifications = true;
        
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            AppInfo.ShowSettingsUI();
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
        async () =>
        {
            await viewModel.SetPreviouslyAllowedPushNotifications();

            var brazeService = Startup.ServiceProvider.GetRequiredService<IBrazeService>();
            // Navigation is passed as a callback, so moving on is left to the push registration.
            brazeService.RegisterForPushNotifications(NavigateToNextPage);
        },
        () =>
        {
            isAllowingNotifications = false;
        });
    }
}
