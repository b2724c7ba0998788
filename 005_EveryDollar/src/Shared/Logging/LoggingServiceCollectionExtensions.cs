/*
 * Registers the user presence BFF client, passing null to AddBffClient, as the single service this
 * logging setup adds.
 */
using EveryDollar.Shared.BffClient;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Logging;

public static class LoggingServiceCollectionExtensions
{
    public static IServiceCollection AddApplicationLogging(this IServiceCollection services)
    {
        services.AddBffClient<IUserPresenceClient>(null);
        
        return services;
    }
}
