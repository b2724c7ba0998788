using System;

using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Provides extension methods for configuring <see cref="LorrivikLoggerBuilder"/>.
/// </summary>
public static class LorrivikLoggerBuilderExtensions
{
    /// <summary>
    /// Configures a transport for outputting logs at the end of the middleware pipeline.
    /// </summary>
    /// <typeparam name="TBuilder">The type of the builder.</typeparam>
    /// <param name="builder">The logger builder.</param>
    /// <param name="transport">Log transport.</param>
    /// <param name="pipeline">Optional indicator of which pipeline to add the transport to. By default, the transport will be added to all pipelines.</param>
    public static TBuilder WithTransport<TBuilder>(
        this TBuilder builder,
        LogTransport transport,
        LogPipeline pipeline = LogPipeline.All) where TBuilder : LorrivikLoggerBuilder
    {
        // Returns the concrete builder type so derived builders keep their own methods when
        // chaining.
        builder.WithTransport(transport, pipeline);
        return builder;
    }

    /// <summary>
    /// Configures a transport for outputting logs at the end of the middleware pipeline.
    /// </summary>
    /// <typeparam name="TBuilder">The type of the builder.</typeparam>
    /// <param name="builder">The logger builder.</param>
    /// <param name="transportFactory">Factory for creating a log transport.</param>
    /// <param name="pipeline">Optional indicator of which pipeline to add the transport to. By default, the transport will be added to all pipelines.</param>
    public static TBuilder WithTransport<TBuilder>(
        this TBuilder builder,
        Func<IServiceProvider, LogTransport> transportFactory,
        LogPipeline pipeline = LogPipeline.All) where TBuilder : LorrivikLoggerBuilder
    {
        // The base builder throws PlatformNotSupportedException for factories unless a derived
        // builder overrides it.
        builder.WithTransport(transportFactory, pipeline);
        return builder;
    }

    /// <summary>
    /// Configures transformations on engineering events.
    /// </summary>
    /// <typeparam name="TBuilder">The type of the builder.</typeparam>
    /// <param name="builder">The logger builder.</param>
    /// <param name="configure">Configuration callback.</param>
    public static TBuilder WithEngineeringTransformations<TBuilder>(
        this TBuilder builder,
        Action<LorrivikLoggerBuilder.TransformationPipelineBuilder> configure) where TBuilder : LorrivikLoggerBuilder
    {
        // Wraps the callback so the protected internal method can be reached from the public API
        // while keeping the derived builder type.
        builder.WithEngineeringTransformations(b =>
        {
            configure(b);
        });
        return builder;
    }

    /// <summary>
    /// Configures transformations on analytics events.
    /// </summary>
    /// <typeparam name="TBuilder">The type of the builder.</typeparam>
    /// <param name="builder">The logger builder.</param>
    /// <param name="configure">Configuration callback.</param>
    public static TBuilder WithAnalyticsTransformations<TBuilder>(
        this TBuilder builder,
        Action<LorrivikLoggerBuilder.TransformationPipelineBuilder> configure) where TBuilder : LorrivikLoggerBuilder
    {
        // Each of these may run only once per builder; a second call throws.
        builder.WithAnalyticsTransformations(b =>
        {
            configure(b);
        });
        return builder;
    }

    /// <summary>
    /// Configures a middleware for the pipeline.
    /// </summary>
    /// <typeparam name="TPipelineBuilder"></typeparam>
    /// <param name="builder"></param>
    /// <param name="middleware"></param>
    public static TPipelineBuilder WithTransformation<TPipelineBuilder>(
        this TPipelineBuilder builder,
        DelegatingLogMiddleware middleware) where TPipelineBuilder : LorrivikLoggerBuilder.TransformationPipelineBuilder
    {
        // Order of calls sets the order middleware runs in the pipeline.
        builder.WithTransformation(middleware);
        return builder;
    }

    /// <summary>
    /// Configures a middleware for the pipeline.
    /// </summary>
    /// <typeparam name="TPipelineBuilder"></typeparam>
    /// <param name="builder"></param>
    /// <param name="middlewareFactory">Factory for creating a middleware.</param>
    public static TPipelineBuilder WithTransformation<TPipelineBuilder>(
        this TPipelineBuilder builder,
        Func<IServiceProvider, DelegatingLogMiddleware> middlewareFactory) where TPipelineBuilder : LorrivikLoggerBuilder.TransformationPipelineBuilder
    {
        // The base pipeline builder throws PlatformNotSupportedException for factories unless
        // overridden.
        builder.WithTransformation(middlewareFactory);
        return builder;
    }
}
