using System;
using System.Collections.Generic;
using System.Linq;

using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Used to construct a <see cref="LorrivikLogger"/>.
/// </summary>
public partial class LorrivikLoggerBuilder
{
    private bool analyticsMiddlewareConfigured;
    private bool engineeringMiddlewareConfigured;
    private readonly List<LogTransport> engineeringTransports = [];
    private readonly List<LogTransport> analyticsTransports = [];
    private readonly TransformationPipelineBuilder analyticsMiddlewareBuilder = new();
    private readonly TransformationPipelineBuilder engineeringMiddlewareBuilder = new();
    /// <summary>
    /// Stays null unless set, which lets Initialize fall back to console output.
    /// </summary>
    protected Action<Exception> ExceptionHandler;

    internal LorrivikLoggerBuilder()
    {
    }

    /// <summary>
    /// Creates a new <see cref="LorrivikLoggerBuilder"/>.
    /// </summary>
    public static LorrivikLoggerBuilder Create() => new();

    /// <summary>
    /// Configures transformations on analytics events.
    /// </summary>
    /// <param name="configure">Configuration callback.</param>
    /// <exception cref="InvalidOperationException"></exception>
    protected internal virtual LorrivikLoggerBuilder WithAnalyticsTransformations(Action<TransformationPipelineBuilder> configure)
    {
        if (this.analyticsMiddlewareConfigured)
        {
            throw new InvalidOperationException("Analytics middleware has already been configured.");
        }

        // The callback runs before the flag is set, so if it throws, configuration can be
        // attempted again.
        configure(this.analyticsMiddlewareBuilder);
        this.analyticsMiddlewareConfigured = true;
        return this;
    }

    /// <summary>
    /// Configures transformations on engineering events.
    /// </summary>
    /// <param name="configure">Configuration callback.</param>
    /// <exception cref="InvalidOperationException"></exception>
    protected internal virtual LorrivikLoggerBuilder WithEngineeringTransformations(Action<TransformationPipelineBuilder> configure)
    {
        if (this.engineeringMiddlewareConfigured)
        {
            throw new InvalidOperationException("Engineering middleware has already been configured.");
        }

        configure(this.engineeringMiddlewareBuilder);
        this.engineeringMiddlewareConfigured = true;
        return this;
    }

    /// <summary>
    /// Configures a transport for outputting logs at the end of the middleware pipeline.
    /// </summary>
    /// <remarks>You can use this API chainably to configure multiple transports.</remarks>
    /// <param name="transport">Log transport.</param>
    /// <param name="pipeline">Optional indicator of which pipeline to add the transport to. By default, the transport will be added to all pipelines.</param>
    protected internal virtual LorrivikLoggerBuilder WithTransport(LogTransport transport, LogPipeline pipeline = LogPipeline.All)
    {
        // A combined flag value adds the transport to both pipelines, sharing one instance.
        if (pipeline.HasFlag(LogPipeline.EngineeringOnly))
        {
            this.engineeringTransports.Add(transport);
        }

        if (pipeline.HasFlag(LogPipeline.AnalyticsOnly))
        {
            this.analyticsTransports.Add(transport);
        }

        return this;
    }

    /// <summary>
    /// Configures a handler for when an exception occurs during logging.
    /// </summary>
    /// <param name="handler"></param>
    /// <returns></returns>
    public LorrivikLoggerBuilder WithExceptionHandler(Action<Exception> handler)
    {
        this.ExceptionHandler = handler;
        return this;
    }

    /// <summary>
    /// Builds a <see cref="LorrivikLogger"/>.
    /// </summary>
    public virtual void Build()
    {
        // Both pipeline builders are built even if never configured, giving empty middleware
        // lists.
        var analyticsMiddleware = this.analyticsMiddlewareBuilder.Build();
        var engineeringMiddleware = this.engineeringMiddlewareBuilder.Build();

        // Middleware is checked before chaining, since chaining overwrites InnerMiddleware and one
        // instance cannot sit in two chains.
        ValidateMiddleware(analyticsMiddleware, engineeringMiddleware);

        LogMiddleware analyticsLogHandler = BuildPipeline(analyticsMiddleware, this.analyticsTransports);
        LogMiddleware engineeringLogMiddleware = BuildPipeline(engineeringMiddleware, this.engineeringTransports);

        // Throws if a logger already exists, so Build can only succeed once per process.
        LorrivikLogger.Initialize(engineeringLogMiddleware, analyticsLogHandler, this.ExceptionHandler);
    }

    protected static LogMiddleware BuildPipeline(List<DelegatingLogMiddleware> middleware, List<LogTransport> transports)
    {
        // No transports means no pipeline at all, so its events are dropped even when middleware
        // is configured.
        if (transports.Count == 0)
        {
            return null;
        }

        var transport = new LogTransportHandler(transports);
        return BuildMiddlewareChain(middleware, transport);
    }

    protected void ValidateMiddleware(List<DelegatingLogMiddleware> analyticsMiddleware, List<DelegatingLogMiddleware> engineeringMiddleware)
    {
        // The overlap check runs only when both pipelines were explicitly configured.
        if (!this.engineeringMiddlewareConfigured || !this.analyticsMiddlewareConfigured)
        {
            return;
        }

        if (analyticsMiddleware.Any(engineeringMiddleware.Contains))
        {
            throw new InvalidOperationException("The same middleware instance cannot be used in both the engineering and analytics pipelines.");
        }
    }

    protected static LogMiddleware BuildMiddlewareChain(List<DelegatingLogMiddleware> middlewares, LogTransportHandler transport)
    {
        if (middlewares.Count == 0)
        {
            return transport;
        }

        // Links each middleware to the next in list order, so the first added sees events first.
        for (int i = 1; i < middlewares.Count; i++)
        {
            var prevMiddleware = middlewares[i - 1];
            var middleware = middlewares[i];
            prevMiddleware.InnerMiddleware = middleware;
        }

        // The last middleware hands entries to the transports.
        middlewares[^1].InnerMiddleware = transport;

        // This is the entry point for the pipeline.
        return middlewares[0];
    }
}
