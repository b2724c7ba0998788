/*
 * Registers the two shared providers as singletons. The user-agent provider is constructed
 * immediately with a fixed client name, so device details are read at registration time. The
 * anonymous-id provider resolves to its static shared instance.
 */
using Microsoft.Extensions.DependencyInjection;

using EveryDollar.Common;
using EveryDollar.Shared.Providers;

namespace EveryDollar.Shared.Providers;

public static class SharedProvidersServiceCollectionExtensions
{
    public static IServiceCollection AddSharedProviders(this IServiceCollection services)
    {
        services.AddSingleton<Lorrivik.Common.ApiClient.Core.IUserAgentAttributesProvider>(new MobileUserAgentAttributesProvider("everydollar"));
        services.AddSingleton<IAnonymousIdProvider>(_ => AnonymousIdProvider.Instance);

        return services;
    }
}
