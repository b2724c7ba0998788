/*
 * Navigation targets for deep links, with one parameterless method per destination. The exceptions
 * are a lesson, which needs module and unit slugs, and the upgrade page, which accepts optional
 * query parameters.
 */
namespace EveryDollar.Shared.Navigation;

public interface IDeepLinkNavigationService
{
    Task GoToBudgetAsync();

    Task GoToTransactionsAsync();

    Task GoToAccountsAsync();

    Task GoToInsightsAsync();

    Task GoToDashboardAsync();

    Task GoToGuidesAsync();

    Task GoToLessonAsync(string moduleSlug, string unitSlug);

    Task GoToPaycheckPlanningAsync();

    Task GoToUpgradeAsync(string? queryParameters = default);

    Task GoToProfileAsync();

    Task GoToHelpAsync();

    Task GoToRemindersAsync();

    Task GoToSettingsAsync();

    Task GoToLorrivikTrustedAsync();

    Task GoToMyFeedAsync();

    Task GoToLorrivikPlusUpgradePrimerAsync();

    Task GoToSmartMoneyIntakeAsync();
}
