/*
 * During app launch, navigates either to the main app or to the sentiment onboarding prompt.
 */
namespace EveryDollar.Loading;

public interface IAppLaunchFlowNavigationService
{
    Task GoToEveryDollar();

    Task GoToPromptSentimentOnboarding();
}
