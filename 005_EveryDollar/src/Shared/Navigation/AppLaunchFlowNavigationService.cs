/*
 * Holds the navigation steps of the app launch flow. One step returns to the root page. The other
 * pushes the onboarding lesson, whose close-or-complete callback records that onboarding was
 * shown, reloads the user profile and advances the launch router. Both the push and the callback
 * run inside the shared error handler.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Loading;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Navigation;

public class AppLaunchFlowNavigationService : IAppLaunchFlowNavigationService
{
    public async Task GoToEveryDollar()
    {
        await Shell.Current.Navigation.PopToRootAsync(false);
    }

    public async Task GoToPromptSentimentOnboarding()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => 
        {
            await Shell.Current.Navigation.PushAsync(new UnitPage
            {
                ModuleSlug = "everydollar-onboarding",
                UnitSlug = "onboarding",
                CloseOrCompleteAction = () => EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => 
                {
                    var settings = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
                    // All three calls are started before any is awaited, so they run concurrently.
                    // Task.WhenAll then waits for every one of them. If any fails, the exception
                    // reaches the error handler only after the others have finished.
                    var settingsInvocation = settings.SetPreviouslyShownOnboarding(true);

                    var userProfile = Startup.ServiceProvider.GetRequiredService<IEveryDollarUserProfileModel>();
                    var userProfileInvocation = userProfile.LoadAsync(CancellationToken.None);

                    var appLaunchRouter = Startup.ServiceProvider.GetRequiredService<IAppLaunchFlowRouter>();
                    var appLaunchRouterInvocation = appLaunchRouter.GoToNextAsync();

                    await Task.WhenAll(
                        settingsInvocation,
                        userProfileInvocation,
                        appLaunchRouterInvocation);
                })
            });
        });
    }
}
