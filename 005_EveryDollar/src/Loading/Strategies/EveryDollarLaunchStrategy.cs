/*
 * Final launch step, which takes the user into the main app. It is always active and terminal, so
 * once AppLaunchFlowStrategyModel selects it, no further strategy is chosen. ExecuteAsync sets up
 * Braze push and content cards according to settings and feature flags. It then navigates to the
 * main app, follows any pending deep link, and may show an upgrade page.
 */
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Shared.CustomerEngagement.Services;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Loading.Strategies;

public class EveryDollarLaunchStrategy : IEveryDollarLaunchStrategy
{
    private IAppFeatures appFeatures;
    private IAppLaunchFlowNavigationService appLaunchFlowNavigationService;
    private IBrazeService brazeService;
    private IDeepLinkService deepLinkService;
    private INavigationService navigationService;
    private ISettingsRepository settingsRepository;
    public EveryDollarLaunchStrategy(IAppFeatures appFeatures, IAppLaunchFlowNavigationService appLaunchFlowNavigationService, IBrazeService brazeService, IDeepLinkService deepLinkService, INavigationService navigationService, ISettingsRepository settingsRepository)
    {
        this.appFeatures = appFeatures;
        this.appLaunchFlowNavigationService = appLaunchFlowNavigationService;
        this.brazeService = brazeService;
        this.deepLinkService = deepLinkService;
        this.navigationService = navigationService;
        this.settingsRepository = settingsRepository;
    }

    public bool IsTerminal
    {
        get
        {
            return true;
        }
    }
    public bool DetermineActive() => true;

    public async Task ExecuteAsync()
    {
        if (this.settingsRepository.NotificationsEnabled)
        {
            this.brazeService.RegisterForPushNotifications();
        }
        if (this.appFeatures.IsAdsEnabled)
        {
            this.brazeService.RefreshContentCards();
        }
        // This navigation is awaited first, so the deep link is followed only after it completes,
        // and the upgrade page is tried last.
        await this.appLaunchFlowNavigationService.GoToEveryDollar();
        await this.deepLinkService.CheckAndFollowDeepLink();
        await this.ShowUpgradePurchasePageAsync();
    }

    /// <summary>
    /// Shows nothing unless both ads and the upgrade takeover flag are enabled. The test flag then
    /// picks UpgradeTestPurchasePage over UpgradePrimerPage.
    /// </summary>
    private async Task ShowUpgradePurchasePageAsync()
    {
        if (!appFeatures.IsAdsEnabled)
        {
            return;
        }

        if (appFeatures.IsUpgradeTakeoverEnabled)
        {
            // Wait a bit so the current popup has enough time to close out before we try to display the new one
            await Task.Delay(1000);
            // The last-seen time is saved in local time before navigating, so it is recorded even
            // if the page navigation fails.
            await settingsRepository.SetDateModalLastSeen(DateTime.Now);
            if (appFeatures.IsUpgradePurchaseTestEnabled)
            {
                await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                {
                    await navigationService.GoToAsync("UpgradeTestPurchasePage", animate: true);
                });
            }
            else
            {
                await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                {
                    await navigationService.GoToAsync("UpgradePrimerPage", animate: true);
                });
            }
        }
    }
}
