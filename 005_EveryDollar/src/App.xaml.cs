/*
 * Runs the app's lifecycle: it starts on a loading page in the light theme, and on start it sets
 * up crash and analytics reporting, logs a first-open event on a first install, sets a global
 * chart font and logs presence. Going to sleep sets the app badge to the number of unallocated
 * transactions, stamps the time and refreshes the Optimizely data cache. Resuming raises
 * OnResumed, re-authenticates and, after more than an hour away, reloads transactions, accounts
 * and the selected budget. Incoming links are registered with the deep-link service. Every service
 * is resolved from Startup.ServiceProvider.
 */
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Loading;
using EveryDollar.Loading.Models;
using EveryDollar.Resources;
using EveryDollar.Shared.AppsFlyer;
using EveryDollar.Shared.Authentication.Exceptions;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Logging;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.Outage;
using EveryDollar.Shared.Utilities;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;
using LorrivikPlus.Optimizely;
using Syncfusion.Licensing;

namespace EveryDollar;

public partial class App : Application
{
    public event EventHandler OnResumed;

    public App()
    {
        // The theme is forced only when an application instance already exists.
        if (Application.Current != null)
        {
            Application.Current.UserAppTheme = AppTheme.Light;
        }
        SyncfusionLicenseProvider.RegisterLicense("SyncfusionLicenseKey");

        InitializeComponent();

        // The loading page is the first page; later code treats an AppShell main page as the sign
        // that the app has loaded.
        MainPage = new LoadingPage();
    }

    protected override async void OnStart()
    {
        InitializeAppCenter();
        ProcessLifecycleInstallEvents();
        // Every LiveCharts chart uses this typeface unless a chart sets its own.
        LiveCharts.Configure(config =>
            config.HasGlobalSKTypeface(SkiaSharp.SKTypeface.FromFamilyName("Gibson")));

        // Presence is logged here and again on every resume.
        await AppPresence.LogPresence();
    }

    protected override async void OnSleep()
    {
        try
        {
            var deviceNotifications = Startup.ServiceProvider.GetRequiredService<IDeviceNotifications>();
            var transactions = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();
            // Counts transactions with no allocations; for example, five transactions where two
            // have no allocations give a badge of 2.
            var badgeNumber = transactions.Transactions.Count(t => t.Allocations.Count == 0);
            deviceNotifications.SetBadgeNumber(badgeNumber);
            // If a service lookup or the badge call throws first, this stamp keeps its earlier
            // value, so the next resume measures from that older sleep.
            backgrounded = DateTime.Now;
            
            var optimizelyClientFactory = Startup.ServiceProvider.GetRequiredService<OptimizelyClientFactory>();
            await optimizelyClientFactory.RefreshDataDocumentCacheAsync();
        }
        catch (Exception e)
        {
            LoggingExtensions.LogException(e);
        }
    }

    private static void InitializeAppCenter()
    {
        AppCenter.Start("android=" + "AppCenterSecret" + ";" +
                        "ios=" + "AppCenterSecret" + ";",
            typeof(Analytics), typeof(Crashes));
    }

    /// <summary>
    /// Written only in OnSleep; until the first sleep it holds DateTime.MinValue, so the one-hour
    /// test on a resume is true.
    /// </summary>
    private DateTime backgrounded;
    protected override async void OnResume()
    {
        // Subscribers are notified before and regardless of the authentication result.
        OnResumed?.Invoke(this, EventArgs.Empty);
        try
        {
            await RefreshTransactionDataAsync();
        }
        catch (Exception e)
        {
            LoggingExtensions.LogException(e);
        }
    }

    private async Task RefreshTransactionDataAsync()
    {
        var isAuthenticated = await RefreshAuthenticationAsync();
        await AppPresence.LogPresence();
        // For example, sleeping at 9:00 and resuming at 10:30 gives 1.5 hours, so the data
        // reloads; resuming at 9:45 skips it.
        var backgroundedGreaterThanOneHour = (DateTime.Now) - backgrounded > TimeSpan.FromHours(1);
        if (isAuthenticated && backgroundedGreaterThanOneHour)
        {
            var transactionModel = Startup.ServiceProvider
                .GetRequiredService<ITransactionsModel>();
            var accountsRepository = Startup.ServiceProvider
                .GetRequiredService<IAccountsRepository>();
            var budgetModel = Startup.ServiceProvider
                .GetRequiredService<IBudgetsModel>();
            
            // The three refreshes run together; if any fails, the awaited exception propagates to
            // OnResume, which logs it.
            await Task.WhenAll(
                transactionModel.RefreshTransactionsAsync(CancellationToken.None),
                accountsRepository.RefreshAccountsAsync(),
                budgetModel.SelectedBudget.RefreshAsync(CancellationToken.None) 
            );
        }
    }

    private async Task<ContentPage> GetOutageNavigationPageAsync()
    {
        var loadingModel = Startup.ServiceProvider.GetRequiredService<ILoadingModel>();

        await loadingModel.RefreshOutageStatus();

        // An outage page that is already showing is reused rather than replaced.
        if (loadingModel.OutageStatus.ShouldShowOutageMessage)
        {
            return MainPage as OutagePage ?? new OutagePage();
        }

        // Null means the current page can stay; a loading page replaces an outage page once the
        // outage is over.
        return MainPage is OutagePage ? new LoadingPage() : null;
    }

    /// <summary>
    /// A link the phone hands the app is kept by the deep-link service; the launch flow follows it
    /// once the app has loaded, and a running app follows it now.
    /// </summary>
    protected override async void OnAppLinkRequestReceived(Uri uri)
    {
        var deepLinkService = Startup.ServiceProvider.GetRequiredService<IDeepLinkService>();
        // The link is followed now only if registration succeeds and the shell is already showing.
        if (deepLinkService.RegisterDeepLink(DeepLink.FromString(uri.OriginalString).Route) && MainPage is AppShell)
        {
            await FollowDeepLink();
        }
    }

    public async Task FollowDeepLink()
    {
        var deepLinkService = Startup.ServiceProvider.GetRequiredService<IDeepLinkService>();
        await deepLinkService.CheckAndFollowDeepLink();
    }

    private async Task<bool> RefreshAuthenticationAsync()
    {
        try
        {
            var authService = Startup.ServiceProvider.GetRequiredService<IAuthService>();
            var isAuthenticated = await authService.AuthenticateAsync();

            // A failed sign-in sends the user to the start screen and returns false, so the data
            // refresh is skipped.
            if (!isAuthenticated)
            {
                SessionManagementUtility.Instance.GoToStart();
            }

            return isAuthenticated;
        }
        catch (NetworkErrorException)
        {
            throw;
        }
        catch (Exception ex)
        {
            ex.LogException();
            var alert = ex is NetworkErrorException ? AlertMessage.ConnectionFailed :
                        ex is RefreshTokenExpiredException ? AlertMessage.RefreshTokenExpired :
                        AlertMessage.SignedOut;

            // The user sees the alert before being signed out and sent to the start screen.
            await MainPage.DisplayAlert(alert, "OK");
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync("App.RefreshAuthenticationAsync", ex.Message);
            return false;
        }
    }

    private static void ProcessLifecycleInstallEvents()
    {
        // Track must run before IsFirstLaunchEver is read.
        VersionTracking.Track();
        if (!VersionTracking.IsFirstLaunchEver)
        {
            return;
        }

        // If no AppsFlyer instance exists, the event is not logged.
        AppsFlyerService.Instance?.LogEvent("af_first_open");
    }
}
