/*
 * Adds the shared Shell routes, which here are the error-handling routes, and returns the same
 * Shell for chaining.
 */
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared;

public static class SharedShellRoutingExtensions
{
    public static Shell AddSharedRoutes(this Shell routing)
    {
        return routing
            .AddErrorHandlingRoutes();
    }
}
