/*
 * Collects mobile logger settings, middleware and transports while the MAUI app is built, then
 * turns them into analytics and engineering pipelines when MAUI calls Initialize with the finished
 * service provider. The constructor registers the builder as an IMauiInitializeService before any
 * configuration runs. Each With* call only records flags or factories, and nothing is resolved
 * until Initialize invokes every stored factory against the services. The two pipelines come from
 * separate middleware and transport lists. The three Automatic*Configured flags are read by
 * UseLorrivikLogger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Pipeline;
using Lorrivik.Logging.Loggers.Mobile.Pipeline;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Lorrivik.Logging.Loggers.Mobile;

public class MobileLoggerBuilder : LorrivikLoggerBuilder, IMauiInitializeService
{
    /// <summary>
    /// All three automatic event kinds default to on; callers opt out through the With* methods
    /// below.
    /// </summary>
    internal bool AutomaticLifecycleEventsConfigured { get; private set; } = true;
    internal bool AutomaticVersionTrackingEventsConfigured { get; private set; } = true;
    internal bool AutomaticCrashEventsConfigured { get; private set; } = true;
    
    /// <summary>
    /// A factory registered for Both goes into both lists and is invoked once per list in
    /// Initialize, so it can yield two separate transports.
    /// </summary>
    private readonly List<Func<IServiceProvider, LogTransport>> engineeringTransports = new();
    private readonly List<Func<IServiceProvider, LogTransport>> analyticsTransports = new();
    
    /// <summary>
    /// Each of these makes its setup call one-shot: a second call throws InvalidOperationException.
    /// </summary>
    private bool analyticsMiddlewareConfigured;
    private bool engineeringMiddlewareConfigured;
    private bool userIdProviderConfigured;
    private bool anonymousIdProviderConfigured;
    
    /// <summary>
    /// Lists keep insertion order, so the analytics list always starts with
    /// DeviceContextMiddleware, followed by providers, super properties and configured
    /// transformations in the order they were added.
    /// </summary>
    private readonly TransformationPipelineBuilder analyticsMiddlewareBuilder = new ();
    private readonly TransformationPipelineBuilder engineeringMiddlewareBuilder = new ();
    internal MobileLoggerBuilder(MauiAppBuilder appBuilder)
    {
        appBuilder.Services.AddSingleton<IMauiInitializeService>(this);

        analyticsMiddlewareBuilder.WithTransformation(new DeviceContextMiddleware());
    }

    public MobileLoggerBuilder WithAutomaticCrashEvents(bool enabled)
    {
        AutomaticCrashEventsConfigured = enabled;
        return this;
    }
    
    public MobileLoggerBuilder WithAutomaticLifecycleEvents(bool enabled)
    {
        AutomaticLifecycleEventsConfigured = enabled;
        return this;
    }
    
    public MobileLoggerBuilder WithAutomaticVersionTrackingEvents(bool enabled)
    {
        AutomaticVersionTrackingEventsConfigured = enabled;
        return this;
    }

    public MobileLoggerBuilder WithUserIdProvider(UserIdProvider provider)
    {
        if (userIdProviderConfigured)
        {
            throw new InvalidOperationException("User id provider has already been configured.");
        }
        // Each pipeline gets its own middleware instance, but both instances wrap the same
        // provider.
        analyticsMiddlewareBuilder.WithTransformation(new UserIdLogMiddleware(provider));
        engineeringMiddlewareBuilder.WithTransformation(new UserIdLogMiddleware(provider));
        userIdProviderConfigured = true;
        return this;
    }

    public MobileLoggerBuilder WithAnonymousIdProvider(AnonymousIdProvider provider)
    {
        if (anonymousIdProviderConfigured)
        {
            throw new InvalidOperationException("Anonymous id provider has already been configured.");
        }
        analyticsMiddlewareBuilder.WithTransformation(new AnonymousIdLogMiddleware(provider));
        engineeringMiddlewareBuilder.WithTransformation(new AnonymousIdLogMiddleware(provider));
        anonymousIdProviderConfigured = true;
        return this;
    }

    /// <summary>
    /// The factory is stored, not run; with Both it is called twice during Initialize, once for
    /// each pipeline's middleware.
    /// </summary>
    public MobileLoggerBuilder WithSuperProperties(Func<IServiceProvider,IEnumerable<(string name, Func<object> getter)>> superPropertyFactory, 
        LogPipeline pipeline = LogPipeline.Both)
    {
        if (pipeline.HasFlag(LogPipeline.Engineering))
        {
            engineeringMiddlewareBuilder.WithTransformation(sp => new SuperPropertyLogMiddleware(superPropertyFactory(sp)));
        }

        if (pipeline.HasFlag(LogPipeline.Analytics))
        {
            analyticsMiddlewareBuilder.WithTransformation(sp => new SuperPropertyLogMiddleware(superPropertyFactory(sp)));
        }

        return this;
    }
    
    /// <summary>
    /// configure receives the same builder that other calls append to, so its transformations land
    /// between any earlier and later additions.
    /// </summary>
    protected internal override LorrivikLoggerBuilder WithAnalyticsTransformations(Action<LorrivikLoggerBuilder.TransformationPipelineBuilder> configure)
    {
        if (analyticsMiddlewareConfigured)
        {
            throw new InvalidOperationException("Analytics middleware has already been configured.");
        }

        configure(analyticsMiddlewareBuilder);
        analyticsMiddlewareConfigured = true;
        return this;
    }

    protected internal override MobileLoggerBuilder WithEngineeringTransformations(Action<LorrivikLoggerBuilder.TransformationPipelineBuilder> configure)
    {
        if (engineeringMiddlewareConfigured)
        {
            throw new InvalidOperationException("Engineering middleware has already been configured.");
        }

        configure(engineeringMiddlewareBuilder);
        engineeringMiddlewareConfigured = true;
        return this;
    }

    protected internal override MobileLoggerBuilder WithTransport(Func<IServiceProvider, LogTransport> transportFactory, LogPipeline pipeline = LogPipeline.Both)
    {
        if (pipeline.HasFlag(LogPipeline.Engineering))
        {
            engineeringTransports.Add(transportFactory);
        }

        if (pipeline.HasFlag(LogPipeline.Analytics))
        {
            analyticsTransports.Add(transportFactory);
        }

        return this;
    }

    /// <summary>
    /// Wrapping the instance in a factory that ignores the provider means a Both registration puts
    /// the same transport object in both pipelines.
    /// </summary>
    protected internal override LorrivikLoggerBuilder WithTransport(LogTransport transport,
        LogPipeline pipeline = LogPipeline.Both) => WithTransport(_ => transport, pipeline);

    /// <summary>
    /// Runs when MAUI starts the app. All middleware is built and validated before any transport
    /// factory is invoked.
    /// </summary>
    public void Initialize(IServiceProvider services)
    {
        var analyticsMiddleware = analyticsMiddlewareBuilder.Build(services);
        var engineeringMiddleware = engineeringMiddlewareBuilder.Build(services);

        ValidateMiddleware(analyticsMiddleware, engineeringMiddleware);

        var analyticsPipeline = BuildPipeline(analyticsMiddleware, analyticsTransports.Select(factory => factory.Invoke(services)).ToList());
        var engineeringPipeline = BuildPipeline(engineeringMiddleware, engineeringTransports.Select(factory => factory.Invoke(services)).ToList());
        
        // ExceptionHandler is read at this point, so if UseExceptionLogger has not been called
        // yet, null is passed.
        LorrivikLogger.Initialize(engineeringPipeline, analyticsPipeline, MauiHostBuilderExtensions.ExceptionHandler);
    }

    /// <summary>
    /// On mobile, setup runs through UseLorrivikLogger and Initialize instead.
    /// </summary>
    public override void Build() =>
        throw new PlatformNotSupportedException("Build is not available on this platform, use MauiAppBuilder instead");

    /// <summary>
    /// Stores factories instead of instances so middleware can use services that exist only at
    /// Initialize. The parameterless Build throws.
    /// </summary>
    public new class TransformationPipelineBuilder : LorrivikLoggerBuilder.TransformationPipelineBuilder
    {
        private List<Func<IServiceProvider, DelegatingLogMiddleware>> Middlewares { get; } = new();
        
        protected internal override TransformationPipelineBuilder WithTransformation(DelegatingLogMiddleware middleware)
        {
            // Fixed instances are wrapped as factories so both overloads share one list and keep
            // their relative order.
            Middlewares.Add(_ => middleware);
            return this;
        }

        protected internal override TransformationPipelineBuilder WithTransformation(Func<IServiceProvider, DelegatingLogMiddleware> middlewareFactory)
        {
            Middlewares.Add(middlewareFactory);
            return this;
        }
        
        internal List<DelegatingLogMiddleware> Build(IServiceProvider serviceProvider) =>
            Middlewares.Select(factory => factory.Invoke(serviceProvider)).ToList();
        
        protected internal  override List<DelegatingLogMiddleware> Build() =>
            throw new PlatformNotSupportedException("Build is not available on this platform");
    }
}
