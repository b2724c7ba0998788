/*
 * Registers AppData and AppFeatures as singletons, so every resolution from one container shares a
 * single instance, along with AppFeatures' event subscriptions.
 */
using EveryDollar.Common;
using EveryDollar.Common.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Common;

public static class CommonBootstrapper
{
    public static IServiceCollection AddCommon(this IServiceCollection services)
    {
        services.AddSingleton<AppData>();
        services.AddSingleton<IAppFeatures, AppFeatures>();

        return services;
    }
}
