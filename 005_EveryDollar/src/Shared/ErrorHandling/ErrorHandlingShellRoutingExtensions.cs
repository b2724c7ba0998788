/*
 * Registers NetworkErrorPage under a route string equal to its type name. Registration is global,
 * so the Shell argument is only returned for chaining.
 */
#nullable enable

namespace EveryDollar.Shared.ErrorHandling;

public static class ErrorHandlingShellRoutingExtensions
{
    public static Microsoft.Maui.Controls.Shell AddErrorHandlingRoutes(
        this Microsoft.Maui.Controls.Shell routing)
    {
        Microsoft.Maui.Controls.Routing.RegisterRoute(nameof(NetworkErrorPage), typeof(NetworkErrorPage));
        return routing;
    }
}
