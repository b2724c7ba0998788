/*
 * Registers the identity client, repository and model as singletons, so the
 * model-to-repository-to-client chain is built once and shared; returns the collection for
 * chaining.
 */
using EveryDollar.Domains.Identity.ApiClient;
using EveryDollar.Domains.Identity.Models;
using EveryDollar.Domains.Identity.Services;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Identity;

public static class IdentityServiceCollectionExtensions
{
    public static IServiceCollection AddIdentity(this IServiceCollection services)
    {
        services.AddSingleton<IIdentityApiClient, IdentityApiClient>();
        services.AddSingleton<IIdentityModel, Models.IdentityModel>();
        services.AddSingleton<IIdentityRepository, IdentityRepository>();

        return services;
    }
}
