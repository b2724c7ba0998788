using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Logging;

public static class AppPresence
{
    public static async Task LogPresence()
    {
        IUserPresenceClient userPresenceClient = Startup.ServiceProvider.GetRequiredService<IUserPresenceClient>();
        IAuthService authService = Startup.ServiceProvider.GetRequiredService<IAuthService>();

        // Signed-out users are skipped, so presence is recorded only for an authenticated session.
        if (!authService.IsAuthenticated) return;

        try
        {
            await userPresenceClient.UpdateUserPresenceAsync();
        }
        catch
        {
            // Nothing needs to be done when presence can't be updated
            // The user will be logged out on their next web or mobile request to the api.
            // We don't want to break the app if there's a problem with the user presence
        }
    }
}
