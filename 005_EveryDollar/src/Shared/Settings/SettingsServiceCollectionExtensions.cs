/*
 * Registers the settings repository, device settings and subscription repository as singletons, so
 * one SettingsRepository and its cached state are shared app-wide. It also adds the user
 * preference client with UserPrefenceSerializationContext.Default for its JSON.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Subscription.Services;
using EveryDollar.Shared.BffClient;
using EveryDollar.Shared.Settings.Remote;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Settings;

public static class SettingsServiceCollectionExtensions
{
    public static IServiceCollection AddSharedSettings(this IServiceCollection services)
    {
        services.AddSingleton<ISettingsRepository, SettingsRepository>();
        services.AddSingleton<IDeviceSettings, Services.DeviceSettings>();
        services.AddSingleton<ISubscriptionRepository, SubscriptionRepository>();
        services.AddBffClient<IUserPreferenceClient>(UserPrefenceSerializationContext.Default);

        return services;
    }
}
