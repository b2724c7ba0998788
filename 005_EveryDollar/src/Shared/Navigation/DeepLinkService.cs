/*
 * Stores a pending deep link and later follows it once the user authenticates. Unauthenticated
 * users are sent to the start of the session flow instead. Links matching the lesson pattern are
 * split into module and unit slugs. Any other link is matched case-insensitively against a fixed
 * set of names, and each match is handed to the deep-link navigation service.
 */
using System.Text.RegularExpressions;
using EveryDollar.Common;
using EveryDollar.Shared.Utilities;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.Navigation;

public partial class DeepLinkService(IAuthService authService, IDeepLinkNavigationService deepLinkNavigationService) : IDeepLinkService
{
    private readonly IAuthService _authService = authService;
    private readonly IDeepLinkNavigationService _deepLinkNavigationService = deepLinkNavigationService;

    /// <summary>
    /// The pattern is unanchored, so it matches anywhere in the string;
    /// "guides/modules/budgeting/units/intro" matches, and the unit part may be empty.
    /// </summary>
    [GeneratedRegex(@"guides/modules/.+/units/.*")]
    private static partial Regex SmartMoneyLessonRegex();

    public string AppLink { get; private set; }

    /// <summary>
    /// Null or empty links are rejected and leave any earlier link in place, while a valid link
    /// overwrites the previous one.
    /// </summary>
    public bool RegisterDeepLink(string appLink)
    {
        if(string.IsNullOrEmpty(appLink))
        {
            return false;
        }
        
        AppLink = appLink;
        return true;
    }

    /// <summary>
    /// Returns false only when nothing is registered or an exception is caught. True covers both a
    /// followed link and a redirect to the start. In the redirect case AppLink stays set, so a
    /// later call can follow it after sign-in.
    /// </summary>
    public async Task<bool> CheckAndFollowDeepLink(string queryParameters = null)
    {
        if(AppLink == null)
        {
            return false;
        }

        try
        {
            bool isAuthenticated = await _authService.AuthenticateAsync();
            if(isAuthenticated)
            {
                await GoToDeepLinkAsync(AppLink, queryParameters);
                // Cleared only after navigation finishes, so an exception during navigation keeps
                // the link registered.
                AppLink = null;
            }
            else
            {
                SessionManagementUtility.Instance.GoToStart();
            }

        }
        catch (Exception e)
        {
            e.LogException();
            return false;
        }

        return true;
    }

    private async Task GoToDeepLinkAsync(string link, string queryParameters = null)
    {
        if (SmartMoneyLessonRegex().IsMatch(link)) {
            // "guides/modules/budgeting/units/intro" splits into guides, modules, budgeting, units
            // and intro, so index 2 is the module and index 4 is the unit. These indexes hold only
            // when the link begins with "guides/".
            var linkParts = link.Split("/");
            await _deepLinkNavigationService.GoToLessonAsync(
                moduleSlug: linkParts[2],
                unitSlug: linkParts[4]);
        } else {
            // A name not listed here falls through without navigating, yet the caller still
            // returns true and clears AppLink.
            switch (link.ToLower())
            {
                case "budget":
                    await _deepLinkNavigationService.GoToBudgetAsync();
                    break;
                case "transactions":
                    await _deepLinkNavigationService.GoToTransactionsAsync();
                    break;
                case "accounts":
                    await _deepLinkNavigationService.GoToAccountsAsync();
                    break;
                case "insights":
                    await _deepLinkNavigationService.GoToInsightsAsync();
                    break;
                case "dashboard":
                    await _deepLinkNavigationService.GoToDashboardAsync();
                    break; 
                case "guides":
                    await _deepLinkNavigationService.GoToGuidesAsync();
                    break;
                case "paycheckplanning":
                    await _deepLinkNavigationService.GoToPaycheckPlanningAsync();
                    break;
                case "upgrade":
                    await _deepLinkNavigationService.GoToUpgradeAsync(queryParameters);
                    break;
                case "profile":
                    await _deepLinkNavigationService.GoToProfileAsync();
                    break;
                case "help":
                    await _deepLinkNavigationService.GoToHelpAsync();
                    break;
                case "profilereminders":
                    await _deepLinkNavigationService.GoToRemindersAsync();
                    break;
                case "profilesettings":
                    await _deepLinkNavigationService.GoToSettingsAsync();
                    break;
                case "ramseytrusted":
                    await _deepLinkNavigationService.GoToLorrivikTrustedAsync();
                    break;
                case "myfeed":
                    await _deepLinkNavigationService.GoToMyFeedAsync();
                    break;
                case "ramseyplusupgrade":
                    await _deepLinkNavigationService.GoToLorrivikPlusUpgradePrimerAsync();
                    break;
                case "smartmoneyintake":
                    await _deepLinkNavigationService.GoToSmartMoneyIntakeAsync();
                    break;
            }
        }
    }
}
