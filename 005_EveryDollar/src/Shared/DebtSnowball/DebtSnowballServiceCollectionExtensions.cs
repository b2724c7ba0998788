/*
 * Registers the debt snowball API client and the repository that wraps it as singletons, so the
 * whole app shares one client and one repository; the container injects that client into the
 * repository's constructor.
 */
using EveryDollar.Shared.DebtSnowball.ApiClient;
using EveryDollar.Shared.DebtSnowball.Services;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.DebtSnowball;
/// <summary>
/// ServiceCollectionExtensions for DebtSnowball.Shared
/// </summary>
public static class DebtSnowballServiceCollectionExtensions
{
    /// <summary>
    /// Adds DebtSnowball.Shared dependencies to the IServiceCollection.
    /// </summary>
    public static IServiceCollection AddDebtSnowball(this IServiceCollection services)
    {
        AddServices(services);
        return services;
    }

    private static void AddServices(this IServiceCollection services)
    {
        services.AddSingleton<IDebtSnowballApiClient, DebtSnowballApiClient>();
        services.AddSingleton<IDebtSnowballRepository, DebtSnowballRepository>();
    }
}
