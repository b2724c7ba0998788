/*
 * Registers the static SessionManagementUtility.Instance as the ISessionManagementUtility
 * singleton, so DI consumers and static callers share one object.
 */
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Utilities;

public static class SharedUtilitiesServiceCollectionExtensions
{
    public static IServiceCollection AddSharedUtilities(this IServiceCollection services)
    {
        services.AddSingleton<ISessionManagementUtility>(SessionManagementUtility.Instance);
        return services;
    }
}
