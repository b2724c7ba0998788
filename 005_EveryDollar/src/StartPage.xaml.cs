/*
 * Code-behind for the start screen, which signs the user in or up through the shared
 * StartViewModel and then decides where the app goes next. After a successful sign-in or sign-up,
 * ContinueAfterLogin loads basic user data, refreshes content cards, may log a new-device event,
 * and replaces the main page. Network failures show the network error page; other failures are
 * logged, shown in an alert, and end in a sign-out back to the start page. A debug tap opens the
 * API environment switcher as a modal.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Configuration;
using EveryDollar.DebugMenu;
using EveryDollar.Loading;
using EveryDollar.Loading.ViewModels;
using EveryDollar.Shared;
using EveryDollar.Shared.AppsFlyer;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Pages;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar;

public partial class StartPage
{
    private readonly StartViewModel startViewModel;
    private readonly IStatusBarService statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
    public StartPage()
    {
        // The command is assigned before InitializeComponent, so it already exists while the XAML
        // is built.
        SignInCommand = new AsyncRelayCommand(SignIn);
        
        InitializeComponent();
        // The same instance is the binding context and the field, so flags set through the field,
        // such as IsBusy, reach the bound UI.
        BindingContext = startViewModel = Startup.ServiceProvider.GetRequiredService<StartViewModel>();
    }
    
    public IAsyncRelayCommand SignInCommand { get; }

    protected override void OnAppearing()
    {
        // Set the status bar color to symbols white at the appearing of each page to avoid status bar color reset on navigation
        statusBarService.SetStatusBarColor(RdsColors.SymbolsWhite.ToColor());
        
        base.OnAppearing();
    }
    
    private async Task SignIn()
    {
        try
        {
            // A false result leaves the user on this page with no alert.
            if (await startViewModel.SignIn())
            {
                await ContinueAfterLogin();
            }            
        }        
        catch (NetworkErrorException)
        {
            await NetworkErrorPage.ShowOnStartAsync();
        }
        catch (Exception e)
        {
            // Discovery-document failures arrive as general exceptions, so they are matched by
            // message text and handled like network errors.
            if (e.Message.Contains("Error loading discovery document"))
            {
                await NetworkErrorPage.ShowOnStartAsync();
                return;
            }
            
            e.LogException();
            var alertMessage = e is NetworkErrorException ? AlertMessage.ConnectionFailed : AlertMessage.CannotSignIn;
            await this.DisplayAlert(alertMessage, "OK");
            // The first argument names the calling method, and the second passes on the failure
            // message.
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync("StartPage.SignIn", e.Message);
        }
    }
    
    private async void OnDebugTapped(object sender, EventArgs e)
    {
        // The view model gets the environment settings, the auth service and the whole provider,
        // and the page is pushed as a modal.
        await Navigation.PushModalAsync(new ApiEnvironmentSwitcherPage(new ApiEnvironmentSwitcherViewModel(
            Startup.ServiceProvider.GetRequiredService<EnvironmentSettings>(), Startup.ServiceProvider.GetRequiredService<IAuthService>(), Startup.ServiceProvider), true));
    }

    /// <summary>
    /// As an async void event handler, every failure must be caught here, which the catch blocks
    /// do, mirroring SignIn.
    /// </summary>
    private async void OnSignUpClicked(object sender, EventArgs a)
    {
        try
        {
            if (await startViewModel.SignUp())
            {
                await ContinueAfterLogin();
            }
        }
        catch (NetworkErrorException)
        {
            await NetworkErrorPage.ShowOnStartAsync();
        }
        catch (Exception e)
        {
            if (e.Message.Contains("Error loading discovery document"))
            {
                await NetworkErrorPage.ShowOnStartAsync();
                return;
            }

            e.LogException();
            var alertMessage = e is NetworkErrorException
                ? AlertMessage.ConnectionFailed
                : AlertMessage.CannotCreateAccount;
            await this.DisplayAlert(alertMessage, "OK");
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync("StartPage.OnSignUpClicked", e.Message);
        }
    }

    private async Task ContinueAfterLogin()
    {
        // IsBusy is cleared in the finally block, so the busy state ends even when loading user
        // data throws.
        startViewModel.IsBusy = true;
        try
        {
            await startViewModel.LoadBasicUserDataAsync();
            Startup.ServiceProvider.GetRequiredService<IBrazeService>().RefreshContentCards();

            var shouldFireNewDeviceLoginEvent = await startViewModel.ShouldFireNewDeviceLoginEvent();
            
            if (shouldFireNewDeviceLoginEvent)
            {
                AppsFlyerService.Instance?.LogEvent("af_new_device_login");
            }

            // An unverified email sends the user to verification instead of loading; replacing
            // MainPage drops this page.
            if (!startViewModel.IsEmailVerified)
            {
                Application.Current.MainPage = new EmailVerificationPage();
                return;
            }

            Application.Current.MainPage = new LoadingPage();
        }
        finally
        {
            startViewModel.IsBusy = false;
        }
    }
}
