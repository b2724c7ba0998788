/*
 * Maps each deep-link destination to a Shell navigation. Tab destinations use absolute "//"
 * routes, and lessons, upgrade and paycheck planning are pushed as pages or modals. Profile
 * sub-pages are reached in two steps. Paycheck planning checks a feature flag to choose between
 * the full page and a trial primer.
 */
using EveryDollar.Common;
using EveryDollar.Domains.PaycheckPlanning.Pages;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.User.Pages;

namespace EveryDollar.Shared.Navigation;

public class DeepLinkNavigationService(IAppFeatures appFeatures) : IDeepLinkNavigationService
{
    private readonly IAppFeatures _appFeatures = appFeatures;

    public Task GoToBudgetAsync() => Shell.Current.GoToAsync("//budget");

    public Task GoToTransactionsAsync() => Shell.Current.GoToAsync("//transactions");

    public Task GoToAccountsAsync() => Shell.Current.GoToAsync("//accounts");

    public Task GoToInsightsAsync() => Shell.Current.GoToAsync("//insights");

    public Task GoToDashboardAsync() => Shell.Current.GoToAsync($"//dashboard");

    public Task GoToGuidesAsync() => Shell.Current.GoToAsync("//lessons");

    /// <summary>
    /// Pushes the lesson directly onto the current navigation stack instead of going through a
    /// Shell route, so no route registration is involved.
    /// </summary>
    public Task GoToLessonAsync(string moduleSlug, string unitSlug) => Shell.Current.Navigation.PushAsync(new UnitPage
    {
        ModuleSlug = moduleSlug,
        UnitSlug = unitSlug
    });

    public async Task GoToPaycheckPlanningAsync() => 
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => 
        {
            // The flag is read on each call rather than at construction, so the choice reflects
            // IAppFeatures at the moment the link is followed.
            if(_appFeatures.IsPaycheckPlanningEnabled)
            {
                await Shell.Current.Navigation.PushModalAsync(new PaycheckPlanningPage());
            }
            else
            {
                await Shell.Current.Navigation.PushModalAsync(new PaycheckPlanningTrialPrimer());
            }
        });

    public Task GoToUpgradeAsync(string queryParameters = null) => Shell.Current.Navigation.PushModalAsync(new UpgradePurchasePage(queryParameters));

    public Task GoToProfileAsync() => Shell.Current.GoToAsync($"//profile");

    /// <summary>
    /// The absolute "//profile" route first switches to the profile tab. The second call then
    /// pushes the sub-page on top of that tab's root rather than on whatever page was showing.
    /// Reminders, settings, trusted pros and feed use the same two-step pattern.
    /// </summary>
    public async Task GoToHelpAsync()
    {
        await Shell.Current.GoToAsync($"//profile");
        await Shell.Current.GoToAsync($"//profile/{nameof(HelpPage)}");
    }

    public async Task GoToRemindersAsync()
    {
        await Shell.Current.GoToAsync($"//profile");
        await Shell.Current.GoToAsync($"//profile/{nameof(RemindersPage)}");
    }

    public async Task GoToSettingsAsync()
    {
        await Shell.Current.GoToAsync($"//profile");
        await Shell.Current.GoToAsync($"//profile/{nameof(SettingsPage)}");
    }

    public async Task GoToLorrivikTrustedAsync()
    {
        await Shell.Current.GoToAsync($"//profile");
        await Shell.Current.GoToAsync($"//profile/{nameof(LorrivikProsPage)}");
    }

    public async Task GoToMyFeedAsync()
    {
        await Shell.Current.GoToAsync($"//profile");
        await Shell.Current.GoToAsync($"//profile/{nameof(ContentFeedPage)}");
    }

    /// <summary>
    /// The "./" relative route pushes the primer onto the current page's stack, wherever the user
    /// is.
    /// </summary>
    public Task GoToLorrivikPlusUpgradePrimerAsync() => Shell.Current.GoToAsync($"./{nameof(LorrivikPlusUpgradePrimerPage)}");

    /// <summary>
    /// A bare route name is also relative, so the intake page is pushed onto the current stack.
    /// </summary>
    public Task GoToSmartMoneyIntakeAsync() => Shell.Current.GoToAsync(nameof(SmartMoneyExpectationsPage));
}
