/*
 * Registers the debug menu's view models in a service collection, returning that same collection
 * so registration calls can chain.
 */
using EveryDollar.DebugMenu.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.DebugMenu;

public static class DebugMenuBootstrapper
{
    public static IServiceCollection AddDebugMenu(this IServiceCollection services)
    {
        AddViewModels(services);
        return services;
    }

    static void AddViewModels(this IServiceCollection services)
    {
        // As singletons, every resolve from one container shares a single instance.
        services.AddSingleton<DashboardDebugViewModel>();
        services.AddSingleton<UserDataDebugViewModel>();
    }
}
