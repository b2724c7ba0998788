/*
 * Launch step that sends first-time users to prompt sentiment onboarding. It is active only when
 * no budget exists, onboarding has not been shown before, and the user is eligible. It is not
 * terminal, so the launch flow can move on to later strategies.
 */
using System.Threading.Tasks;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Onboarding.Models;

namespace EveryDollar.Loading.Strategies;
public class OnboardingLaunchStrategy : IOnboardingLaunchStrategy
{
    private IAppLaunchFlowNavigationService appLaunchFlowNavigationService;
    private IBudgetsModel budgetsModel;
    private IOnboardingModel onboardingModel;
    public OnboardingLaunchStrategy(IAppLaunchFlowNavigationService appLaunchFlowNavigationService, IBudgetsModel budgetsModel, IOnboardingModel onboardingModel)
    {
        this.appLaunchFlowNavigationService = appLaunchFlowNavigationService;
        this.budgetsModel = budgetsModel;
        this.onboardingModel = onboardingModel;
    }

    public bool IsTerminal
    {
        get
        {
            return false;
        }
    }
    public bool DetermineActive() =>
        !budgetsModel.HasCreatedAnyBudget &&
        !onboardingModel.HasPreviouslyShownOnboarding &&
        onboardingModel.IsPromptSentimentOnboardingEligible;

    /// <summary>
    /// Returns a completed task, so a caller awaiting it resumes right after the navigation call.
    /// </summary>
    public Task ExecuteAsync()
    {
        appLaunchFlowNavigationService.GoToPromptSentimentOnboarding();
        return Task.CompletedTask;
    }
}
