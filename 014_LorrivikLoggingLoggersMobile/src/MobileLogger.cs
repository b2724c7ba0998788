/*
 * Adapts the core logger to a mobile platform sink. Writes from the base class go through
 * WriteLog, while Track, Screen and Identify flatten a provider's properties into a string
 * dictionary and send it under the calling method's name. The user id stored by Identify is added
 * to later events, and exceptions pass straight to the sink.
 */
using Microsoft.CorrelationVector;
using Lorrivik.Logging.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Lorrivik.Logging.Loggers.Mobile;

public class MobileLogger : LorrivikLogger
{
    private readonly IMobilePlatformLogger mobilePlatformLogger;
    private string userId;

    public MobileLogger(IMobilePlatformLogger mobilePlatformLogger)
        : base($"{nameof(MobileLogger)}")
    {
        this.mobilePlatformLogger = mobilePlatformLogger ?? throw new ArgumentNullException(nameof(mobilePlatformLogger));
    }

    internal static MobileLogger Instance => Logger as MobileLogger;

    protected override bool WriteLog(string eventId, IEnumerable<(string, object)> properties, string priority, CorrelationVector cV)
    {
        // Duplicate property keys make ToDictionary throw, and Add below also throws if a property
        // is already named Priority or cv.
        var eventProperties = properties.ToDictionary(p => p.Item1, p => p.Item2.ToString());

        eventProperties.Add("Priority", priority);
        if (cV != null)
        {
            eventProperties.Add("cv", cV.Value);
        }
        mobilePlatformLogger.LogEvent(eventId, eventProperties);
        return true;
    }

    /// <summary>
    /// Empty, so nothing is written for a text line passed here.
    /// </summary>
    protected override void Out(string logLine)
    {
    }

    internal void Track(TrackBase track)
    {
        SendFormattedLog(track);
    }

    internal void Screen(ScreenBase screen)
    {
        SendFormattedLog(screen);
    }

    internal void Identify(Identity identity)
    {
        // A null identity clears the stored id. The platform is told either way, but the event is
        // sent only for a non-empty id.
        userId = identity?.UserId;
        mobilePlatformLogger.SetUserId(userId);
        if (string.IsNullOrEmpty(userId) == false)
        {
            SendFormattedLog(identity);
        }
    }

    internal void LogException(Exception exception)
    {
        mobilePlatformLogger.LogException(exception);
    }

    /// <summary>
    /// CallerMemberName sets eventName to the caller's name, so events are named Track, Screen or
    /// Identify rather than the provider's EventId. TryAdd keeps a provider's own UserId property.
    /// </summary>
    private void SendFormattedLog(ILogProvider log, [CallerMemberName] string eventName = null)
    {
        var eventProperties = log.GetEventProperties().ToDictionary(p => p.Item1, p => p.Item2.ToString());

        if (string.IsNullOrEmpty(userId) == false)
        {
            eventProperties.TryAdd("UserId", userId);
        }
        mobilePlatformLogger.LogEvent(eventName, eventProperties);
    }
}
