using System;
using System.Linq;

using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Exposes APIs for logging.
/// </summary>
public class LorrivikLogger
{
    private readonly LogMiddleware engineeringLogMiddleware;
    private readonly LogMiddleware analyticsLogHandler;
    private readonly Action<Exception> exceptionHandler;

    /// <summary>
    /// Gets the active logger instance (if one has been initialized).
    /// </summary>
    public static LorrivikLogger Logger { get; private set; }

    private LorrivikLogger(LogMiddleware engineeringLogMiddleware, LogMiddleware analyticsLogHandler, Action<Exception> exceptionHandler)
    {
        this.engineeringLogMiddleware = engineeringLogMiddleware;
        this.analyticsLogHandler = analyticsLogHandler;
        this.exceptionHandler = exceptionHandler;
    }

    /// <summary>
    /// Initializes the logger.
    /// </summary>
    /// <param name="engineeringLogMiddleware">The entry point for the engineering middleware pipeline.</param>
    /// <param name="analyticsLogHandler">The entry point for the analytics middleware pipeline.</param>
    /// <param name="exceptionHandler">A handler to call when an exception occurs during logging.</param>
    /// <exception cref="InvalidOperationException"></exception>
    public static void Initialize(LogMiddleware engineeringLogMiddleware, LogMiddleware analyticsLogHandler, Action<Exception> exceptionHandler = null)
    {
        // Only one logger can exist per process; a second call throws.
        if (Logger != null)
        {
            throw new InvalidOperationException("The logger has already been initialized.");
        }

        // Without a handler, exceptions from the pipeline are written to the console.
        Logger = new LorrivikLogger(engineeringLogMiddleware, analyticsLogHandler, exceptionHandler ?? Console.WriteLine);
    }

    /// <summary>
    /// Writes an engineering event.
    /// </summary>
    /// <param name="log">The log event to write.</param>
    /// <param name="priority">Indicating the priority of the log event.</param>
    /// <param name="cV">The event correlation vector.</param>
    [Obsolete("Use WriteLog(ILogProvider log, string priority, TraceId traceId = default) instead.")]
    internal void WriteLog(ILogProvider log, string priority, Microsoft.CorrelationVector.CorrelationVector cV)
    {
        // With no engineering pipeline, such as when no transport was configured, logs are
        // dropped.
        if (log is null || this.engineeringLogMiddleware is null)
        {
            return;
        }

        EngineeringLogEntry entry = new()
        {
            Priority = priority,
            EventType = "Engineering",
            EventId = log.EventName,
            CorrelationVector = cV,
            Properties = log.GetEventProperties().ToDictionary(kvp => kvp.Item1, kvp => kvp.Item2),
        };

        try
        {
            // Pipeline exceptions go to the handler so logging never throws into the caller.
            this.engineeringLogMiddleware.Handle(entry);
        }
        catch (Exception ex)
        {
            this.exceptionHandler(ex);
        }
    }

    /// <summary>
    /// Writes an engineering event.
    /// </summary>
    /// <param name="log">The log event to write.</param>
    /// <param name="priority">Indicating the priority of the log event.</param>
    /// <param name="traceId">The event trace id.</param>
    internal void WriteLog(ILogProvider log, string priority, TraceId traceId = default)
    {
        if (log is null || this.engineeringLogMiddleware is null)
        {
            return;
        }

        EngineeringLogEntry entry = new()
        {
            Priority = priority,
            EventType = "Engineering",
            EventId = log.EventName,
            TraceId = traceId,
            Properties = log.GetEventProperties().ToDictionary(kvp => kvp.Item1, kvp => kvp.Item2),
        };

        try
        {
            this.engineeringLogMiddleware.Handle(entry);
        }
        catch (Exception ex)
        {
            this.exceptionHandler(ex);
        }
    }

    /// <summary>
    /// Writes an analytics event.
    /// </summary>
    /// <param name="log">The log event to write.</param>
    /// <param name="eventType">The analytics event type.</param>
    /// <param name="anonymousId">The anonymous id of the user for analytics events.</param>
    /// <param name="userId">The user id of the user for analytics events.</param>
    internal void WriteAnalytics(ILogProvider log, string eventType, string anonymousId, string userId)
    {
        // With no analytics pipeline the event is dropped silently.
        if (log is null || this.analyticsLogHandler is null)
        {
            return;
        }

        AnalyticsLogEntry entry = new()
        {
            AnonymousId = anonymousId,
            UserId = userId,
            EventType = eventType,
            EventName = log.EventName,
            Properties = log.GetEventProperties().ToDictionary(kvp => kvp.Item1, kvp => kvp.Item2)
        };

        try
        {
            this.analyticsLogHandler.Handle(entry);
        }
        catch (Exception ex)
        {
            this.exceptionHandler(ex);
        }
    }
}
