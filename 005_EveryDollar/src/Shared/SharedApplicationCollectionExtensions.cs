/*
 * Composes the app-wide service registrations. AddShared runs each shared registration group in
 * turn and returns the same collection for chaining. The private helpers register platform
 * singletons such as Launcher and DeviceInfo, view-level services, and two schedulers that
 * consumers resolve by string key.
 */
using System;
using System.Reactive.Concurrency;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using EveryDollar.Shared.BffClient;
using EveryDollar.Domains.Shared.Services;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Logging;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.Providers;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared;

public static class SharedApplicationCollectionExtensions
{
    public static IServiceCollection AddShared(this IServiceCollection services)
    {
        services.AddSharedApplication();
        services.AddBffClientConfig();
        AddViewServices(services);
        services.AddSharedUtilities();
        services.AddErrorHandling();
        services.AddSharedNavigation();
        services.AddSharedProviders();
        services.AddSchedulers();
        services.AddApplicationLogging();

        return services;
    }

    private static IServiceCollection AddSchedulers(this IServiceCollection services)
    {
        // Scheduler for dispatching background tasks.
        services.AddKeyedSingleton<IScheduler>("TaskPoolScheduler", TaskPoolScheduler.Default);
        // The factory reads MainThreadScheduler.Default only when this key is first resolved, so a
        // window must exist by then. Consumers must ask for the exact key "MainThreadScheduler".
        services.AddKeyedSingleton<IScheduler>("MainThreadScheduler", (_, _) => MainThreadScheduler.Default);
        return services;
    }

    private static IServiceCollection AddSharedApplication(this IServiceCollection services)
    {
        // Launcher.Default and DeviceInfo.Current are read once here and registered as those exact
        // instances.
        services.AddSingleton(Launcher.Default);
        services.AddSingleton(DeviceInfo.Current);
        services.AddSingleton<Common.IDeviceNotifications, DeviceNotifications>();

        return services;
    }

    private static IServiceCollection AddViewServices(this IServiceCollection services)
    {
        services.AddSingleton<IDateTimeProvider, DateTimeProvider>();
        // TimeProvider.System is registered as its concrete type, next to the IDateTimeProvider
        // abstraction.
        services.AddSingleton(TimeProvider.System);
        services.AddSingleton<ITransactionSuggestionService, TransactionSuggestionService>();
        services.AddSingleton<IStatusBarService, StatusBarService>();
        services.AddSingleton<IAppTrackingTransparencyService, AppTrackingTransparencyService>();
        services.AddSingleton<Common.IKeyboardVisibilityService, KeyboardVisibilityService>();
        return services;
    }
}
