/*
 * Runs the app's startup sequence behind a logo: it checks whether this build is locked out,
 * whether an outage page should replace everything, and whether the stored session still
 * authenticates, then animates the logo and swaps the main page for the app shell before starting
 * the launch flow. LoadAsync drives these steps in that order from OnAppearing, and
 * RefreshAuthenticationAsync and CheckAppVersionLockoutAsync can end it early by navigating,
 * signing out or exiting the process. The view model is resolved once in the constructor, serves
 * as binding context, and is disposed when the page loses its parent.
 */
namespace EveryDollar.Loading;

using EveryDollar.Clients.Exceptions;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Events;
using EveryDollar.Loading.Exceptions;
using EveryDollar.Loading.Models;
using EveryDollar.Loading.ViewModels;
using EveryDollar.Shared.Authentication.Exceptions;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Handlers.Helpers;
using EveryDollar.Shared.Outage;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using System;
using System.Threading;
using System.Threading.Tasks;

public partial class LoadingPage : ContentPage
{
    private readonly LoadingViewModel loadingViewModel;

    private readonly IAppLaunchFlowRouter appLaunchFlowRouter = Startup.ServiceProvider.GetRequiredService<IAppLaunchFlowRouter>();

    private readonly IBrazeService brazeService = Startup.ServiceProvider.GetRequiredService<IBrazeService>();

    private readonly IErrorHandler errorHandler = Startup.ServiceProvider.GetRequiredService<IErrorHandler>();

    private readonly IStatusBarService statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();

    public LoadingPage()
    {
        InitializeComponent();
        BindingContext = loadingViewModel = Startup.ServiceProvider.GetRequiredService<LoadingViewModel>();
    }

    protected override async void OnAppearing()
    {
        statusBarService.SetStatusBarColor(RdsColors.Color110.ToColor());
        base.OnAppearing();
        await LoadAsync(CancellationToken.None).ConfigureAwait(false);
    }

    /// <summary>
    /// Parent becomes null when the page is removed, which is when the view model is disposed;
    /// being given a new parent leaves it alive.
    /// </summary>
    protected override void OnParentSet()
    {
        base.OnParentSet();
        if (Parent == null)
        {
            loadingViewModel.Dispose();
        }
    }

    /// <summary>
    /// The lockout check runs first so an outdated build exits before authenticating; an outage or
    /// a false authentication result returns without reaching the shell, while an exception handled
    /// by the error handler still falls through to the animation and AppShell.
    /// </summary>
    private async Task LoadAsync(CancellationToken cancellationToken)
    {
        try
        {
            await CheckAppVersionLockoutAsync();
            if (await loadingViewModel.ShouldShowOutageMessage())
            {
                Application.Current.MainPage = new OutagePage();
                return;
            }

            if (!await RefreshAuthenticationAsync(cancellationToken))
            {
                return;
            }

            // Reached only when RefreshAuthenticationAsync returned true, that is after user data
            // loaded and email was verified.
            brazeService.IdentifyUser(loadingViewModel.Axid);
        }
        catch (NetworkErrorException)
        {
            // Network failures, including those rethrown from RefreshAuthenticationAsync, show the
            // network error page and skip the shell.
            await NetworkErrorPage.ShowWhenAuthenticatedAsync(false);
            return;
        }
        catch (ConnectionOfflineException)
        {
            await NetworkErrorPage.ShowWhenAuthenticatedAsync(false);
            return;
        }
        catch (FatalLoadingException ex)
        {
            // Logs, alerts, then ends the process, so the shell steps after the catch blocks are
            // not reached.
            ex.LogException();
            await Application.Current.MainPage.DisplayAlert(AlertMessage.UnableToConnect, "OK");
            KillApp("App Killed on Load");
        }
        catch (Exception ex)
        {
            // Any other failure goes to the error handler, and startup still continues to the
            // shell.
            await errorHandler.HandleErrorAsync(ex);
        }

        await AnimateImage();
        Application.Current.MainPage = new AppShell();
        // The short delay lets the new shell settle as the main page before the launch flow starts
        // navigating on it. The launch flow runs here on the main thread, and its failures go to
        // the error handler rather than out of OnAppearing.
        await Task.Delay(50);
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(appLaunchFlowRouter.StartLaunchFlowAsync);
    }

    /// <summary>
    /// Returns true only when the session authenticates, user data loads and email is verified;
    /// each false result has already navigated: unverified email goes to verification, no session
    /// goes to the start page, and other exceptions alert and sign out.
    /// </summary>
    private async Task<bool> RefreshAuthenticationAsync(CancellationToken cancellationToken)
    {
        try
        {
            var isAuthenticated = await loadingViewModel.AuthenticateAsync();
            if (isAuthenticated)
            {
                await loadingViewModel.LoadUserDataAsync(DevicePlatformHelper.DetermineDevice(), cancellationToken);
                var isEmailVerified = loadingViewModel.IsEmailVerified;
                if (!isEmailVerified)
                {
                    SessionManagementUtility.GoToEmailVerification();
                }

                return isEmailVerified;
            }

            SessionManagementUtility.Instance.GoToStart();
            return isAuthenticated;
        }
        catch (NetworkErrorException)
        {
            // Rethrown so LoadAsync shows the network error page instead of signing the user out.
            throw;
        }
        catch (Exception ex)
        {
            ex.LogException();
            // An expired refresh token gets its own message; every other failure reports a
            // sign-out.
            var alertMessage = ex is RefreshTokenExpiredException
                ? AlertMessage.RefreshTokenExpired
                : AlertMessage.SignedOut;
            await Application.Current.MainPage.DisplayAlert(alertMessage, "OK");
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync("LoadingPage.RefreshAuthenticationAsync", ex.GetType().Name + ": " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Shrinks the logo to 0.75 over 150 ms, then scales it to 20 while fading it out in parallel
    /// over 300 ms, about 450 ms in all before the shell replaces the page.
    /// </summary>
    private async Task AnimateImage()
    {
        await MainLogo.ScaleTo(0.75, 150, Easing.CubicInOut);
        await Task.WhenAll(
            MainLogo.ScaleTo(20, 300, Easing.CubicInOut),
            MainLogo.FadeTo(0, 300, Easing.Linear));
    }

    private void OnFooterImageLoaded(object sender, EventArgs e)
    {
        FromLabel.IsVisible = true;
    }

    /// <summary>
    /// Skipped when the build number isn't a positive integer, such as "0" or non-numeric text; a
    /// non-empty message means this build is locked out: the alert is awaited, the store page opens
    /// without being awaited, and the process exits.
    /// </summary>
    private async Task CheckAppVersionLockoutAsync()
    {
        if (int.TryParse(VersionTracking.CurrentBuild, out var build) && build > 0)
        {
            var appLockoutMessage = await loadingViewModel.CheckAppVersionLockoutAsync(DevicePlatformHelper.DetermineDevice(), build);
            if (!string.IsNullOrEmpty(appLockoutMessage))
            {
                PageAnalytics.SetScreen(this, new VersionLockoutScreen());
                await Dispatcher.DispatchAsync(() => DisplayAlert("New Version Available", appLockoutMessage, "Update"));
                new ElementTapped { Element = "VersionLockoutAcknowledged", Label = "Update" }.Track();
                _ = Browser.OpenAsync(
                    DeviceInfo.Platform == DevicePlatform.iOS
                        ? "https://apps.apple.com/us/app/everydollar-budget-your-money/idAPP_STORE_ID"
                        : "https://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID",
                    BrowserLaunchMode.External);
                KillApp("App Killed on Lockout check");
            }
        }
    }

    private void KillApp(string closingEvent)
    {
        Environment.Exit(0);
    }
}
