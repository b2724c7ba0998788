using System.Runtime.CompilerServices;
using Microsoft.CorrelationVector;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Contains logging extension methods for various types.
/// </summary>
public static class LoggingExtensions
{
    /// <summary>
    /// Sends an information level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="cV">The correlation vector to log with.</param>
    public static void LogInformational(this EventBase logEvent, CorrelationVector cV)
    {
        // Every log method is a no-op until the logger is initialized, because the static logger
        // is null before then.
        LorrivikLogger.Logger?.WriteLog(logEvent, "INFO", cV);
    }

    /// <summary>
    /// Sends a warning level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="cV">The correlation vector to log with.</param>
    public static void LogWarning(this EventBase logEvent, CorrelationVector cV)
    {
        LorrivikLogger.Logger?.WriteLog(logEvent, "WARN", cV);
    }

    /// <summary>
    /// Sends an error level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="cV">The correlation vector to log with.</param>
    public static void LogError(this EventBase logEvent, CorrelationVector cV)
    {
        LorrivikLogger.Logger?.WriteLog(logEvent, "ERROR", cV);
    }

    /// <summary>
    /// Sends an information level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="traceId">The trace id to log with.</param>
    public static void LogInformational(this EventBase logEvent, TraceId traceId = default)
    {
        // A default TraceId wraps a null string, so logs without a trace id carry a null value.
        LorrivikLogger.Logger?.WriteLog(logEvent, "INFO", traceId);
    }

    /// <summary>
    /// Sends a warning level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="traceId">The trace id to log with.</param>
    public static void LogWarning(this EventBase logEvent, TraceId traceId = default)
    {
        LorrivikLogger.Logger?.WriteLog(logEvent, "WARN", traceId);
    }

    /// <summary>
    /// Sends an error level log.
    /// </summary>
    /// <param name="logEvent">The log event to send.</param>
    /// <param name="traceId">The trace id to log with.</param>
    public static void LogError(this EventBase logEvent, TraceId traceId = default)
    {
        LorrivikLogger.Logger?.WriteLog(logEvent, "ERROR", traceId);
    }

    /// <summary>
    /// Sends a track log.
    /// </summary>
    /// <param name="track">The track log to send.</param>
    public static void Track(this TrackBase track)
    {
        // Track with no ids passes null for both anonymous and user id.
        WriteAnalyticsLog(track, null, null);
    }

    /// <summary>
    /// Sends a track log.
    /// </summary>
    /// <param name="track">The track log to send.</param>
    /// <param name="userId">The user id of the user.</param>
    public static void Track(this TrackBase track, string userId)
    {
        WriteAnalyticsLog(track, null, userId);
    }

    /// <summary>
    /// Sends a track log.
    /// </summary>
    /// <param name="track">The track log to send.</param>
    /// <param name="anonymousId">The anonymous id of the user.</param>
    /// <param name="userId">The user id of the user.</param>
    public static void Track(this TrackBase track, string anonymousId, string userId)
    {
        WriteAnalyticsLog(track, anonymousId, userId);
    }

    /// <summary>
    /// Sends a user identity log.
    /// </summary>
    /// <param name="identity">The identity log to send.</param>
    public static void Identify(this Identity identity)
    {
        // The user id always comes from the identity itself, so identify events cannot carry a
        // different user id.
        WriteAnalyticsLog(identity, null, identity.UserId);
    }

    /// <summary>
    /// Sends a user identity log.
    /// </summary>
    /// <param name="identity">The identity log to send.</param>
    /// <param name="anonymousId">The anonymous id of the user.</param>
    public static void Identify(this Identity identity, string anonymousId)
    {
        WriteAnalyticsLog(identity, anonymousId, identity.UserId);
    }

    /// <summary>
    /// The event type defaults to the caller's member name, so calls from Track and Identify are
    /// labelled "Track" and "Identify"; renaming those methods changes the emitted event type.
    /// </summary>
    internal static void WriteAnalyticsLog(this ILogProvider logEvent, string anonymousId, string userId, [CallerMemberName] string eventType = null)
    {
        LorrivikLogger.Logger?.WriteAnalytics(logEvent, eventType, anonymousId, userId);
    }
}
