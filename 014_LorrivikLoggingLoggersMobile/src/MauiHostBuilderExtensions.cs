using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
#if ANDROID
using Platform = Microsoft.Maui.LifecycleEvents.AndroidLifecycle;
#endif
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.Logging.Core;

namespace Lorrivik.Logging.Loggers.Mobile;

public static class MauiHostBuilderExtensions
{
    /// <summary>
    /// This is process-wide and set once. Both LogException and logger initialization read it.
    /// </summary>
    internal static Action<Exception> ExceptionHandler;
    
    public static MauiAppBuilder UseLorrivikLogger(this MauiAppBuilder builder, Action<MobileLoggerBuilder> config)
    {
        var loggerBuilder = new MobileLoggerBuilder(builder);
        // config runs before the flags are read below, so the With* calls made inside it decide
        // which automatic events get wired.
        config(loggerBuilder);
        // TryAddEnumerable stops this descriptor from being registered twice. The constructor has
        // already added the same instance through AddSingleton.
        builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<IMauiInitializeService>(loggerBuilder));

        builder.ConfigureCrashEvents(loggerBuilder)
            .ConfigureAutomaticLifeCycleEvents(loggerBuilder)
            .ConfigureAutomaticVersionTrackingEvents(loggerBuilder);

        return builder;
    }

    public static MauiAppBuilder UseExceptionLogger(this MauiAppBuilder builder, Action<Exception> handler)
    {
        // This throws on a second call. It also throws if the first call set a non-null handler
        // and a later call passes anything.
        if (ExceptionHandler is not null)
        {
           throw new InvalidOperationException("The exception handler has already been configured."); 
        }

        ExceptionHandler = handler;
        return builder;
    }

    private static MauiAppBuilder ConfigureCrashEvents(this MauiAppBuilder builder, MobileLoggerBuilder configBuilder)
    {
        if (configBuilder.AutomaticCrashEventsConfigured)
        {
            // Subscribing here triggers the MauiExceptions static constructor, which hooks the
            // platform sources.
            MauiExceptions.UnhandledException += (_, _) => new ApplicationCrashed().Track();
        }

        return builder;
    }
    
    private static MauiAppBuilder ConfigureAutomaticLifeCycleEvents(this MauiAppBuilder builder, MobileLoggerBuilder configBuilder)
    {
        if (!configBuilder.AutomaticLifecycleEventsConfigured)
        {
            return builder;
        }
        
        return builder.PlatformAutomaticLifeCycleEvents();
    }

    private static MauiAppBuilder ConfigureAutomaticVersionTrackingEvents(this MauiAppBuilder builder, MobileLoggerBuilder configBuilder)
    {
        if (!configBuilder.AutomaticVersionTrackingEventsConfigured)
        {
            return builder;
        }

        return builder.PlatformAutomaticVersionTrackingEvents();
    }
    
    private static MauiAppBuilder PlatformAutomaticLifeCycleEvents(this MauiAppBuilder builder)
    {
#if ANDROID
        var justCreated = false;
        builder.ConfigureLifecycleEvents(events => events.AddAndroid(android =>
        {
            android
                .OnPostCreate((_, _) =>
                {
                    justCreated = true;
                    new ApplicationOpened {FromBackground = false}.Track();
                })
                .OnResume(_ =>
                {
                    if (justCreated)
                    {
                        justCreated = false;
                        return;
                    }
                    new ApplicationOpened{FromBackground = true}.Track();
                })
                .OnPause(_ => new ApplicationBackgrounded().Track());
        }));
#endif

        return builder;
    }
    
#pragma warning disable CA1422
    private static MauiAppBuilder PlatformAutomaticVersionTrackingEvents(this MauiAppBuilder builder)
    {
#if ANDROID
        builder.ConfigureLifecycleEvents(events => events.AddAndroid(android =>
        {
            android.OnApplicationCreate(_ => ProcessVersionTrackingEvents());
        }));
#endif

        return builder;
    }
#pragma warning restore CA1422
    
#pragma warning disable CA1422
    private static void ProcessVersionTrackingEvents()
    {
        // Track must run before the IsFirstLaunch checks because it records the current launch.
        VersionTracking.Track();

        // A fresh install reports only Installed, never Updated.
        if (VersionTracking.IsFirstLaunchEver)
        {
            new ApplicationInstalled
            {
                Version = VersionTracking.CurrentVersion,
                Build = VersionTracking.CurrentBuild
            }.Track();
        }
        else if (VersionTracking.IsFirstLaunchForCurrentVersion || VersionTracking.IsFirstLaunchForCurrentBuild)
        {
            new ApplicationUpdated
            {
                PreviousVersion = VersionTracking.PreviousVersion,
                PreviousBuild = VersionTracking.PreviousBuild,
                Version = VersionTracking.CurrentVersion,
                Build = VersionTracking.CurrentBuild
            }.Track();
        }
    }
#pragma warning restore CA1422
}
