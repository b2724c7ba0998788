/*
 * Handles session exits. Sign-out logs a UserLoggedOut event, ends the session through the auth
 * service, rebuilds the service provider, resets the Bugsnag user and feature flags, and then
 * returns the app to the start page.
 */
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Shared.Authentication.Events;
using EveryDollar.Shared.Pages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Lorrivik.Logging.Core;
using Bugsnag.Maui;

namespace EveryDollar.Shared.Utilities;

public class SessionManagementUtility : ISessionManagementUtility
{
    public static SessionManagementUtility Instance { get; } = new();

    public void GoToStart()
    {
        if (Application.Current!.MainPage is not StartPage startPage)
        {
            Application.Current.MainPage = new StartPage();
            return;
        }

        if (startPage.Navigation.ModalStack.Count > 0)
        {
            // This call is not awaited. Only the top modal is popped, without animation, and
            // GoToStart returns before the pop finishes.
            startPage.Navigation.PopModalAsync(false);
        }
    }

    public static void GoToEmailVerification()
    {
        Application.Current!.MainPage = new EmailVerificationPage();
    }

    public async Task SignOutAndGoToStartAsync(string method, string reason)
    {
        new UserLoggedOut
        {
            Method = method,
            Reason = reason
        }.LogInformational();
        
        // Resolved before the rebuild, so logout runs on the old provider's auth service.
        var authService = Startup.ServiceProvider.GetRequiredService<IAuthService>();
        
        // LogoutAsync is called only with internet access; offline, just the local auth data is
        // cleared.
        if (Connectivity.NetworkAccess == NetworkAccess.Internet) 
        {
            await authService.LogoutAsync();
        }
        else
        {
            await authService.ClearAuthDataAsync();
        }

        Startup.RebuildServiceProvider();

        // Resolved after the rebuild, so these calls go to the new provider's Bugsnag instance.
        var bugsnag = Startup.ServiceProvider.GetRequiredService<IBugsnag>();
        bugsnag.ClearFeatureFlags();
        bugsnag.SetUser(null);

        GoToStart();
    }
}
