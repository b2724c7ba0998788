/*
 * Registers the four navigation services as singletons. DeepLinkService therefore keeps one
 * pending AppLink for the app's lifetime and receives the same deep-link navigation service
 * instance as every other consumer.
 */
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Navigation;

public static class SharedNavigationServiceCollectionExtensions
{
    public static IServiceCollection AddSharedNavigation(this IServiceCollection services)
    {
        services.AddSingleton<IDeepLinkNavigationService, DeepLinkNavigationService>();
        services.AddSingleton<IDeepLinkService, DeepLinkService>();
        services.AddSingleton<IExternalAppDeepLinkService, ExternalAppDeepLinkService>();
        services.AddSingleton<INavigationService, NavigationService>();
        
        return services;
    }
}
