using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Represents an analytics event.
/// </summary>
public abstract record TrackBase : ILogProvider
{
    /// <summary>
    /// Gets the event property getters.
    /// </summary>
    /// <returns>The event property getters.</returns>
    protected abstract IEnumerable<(string, Func<object>)> EventPropertyGetters();

    /// <summary>
    /// Gets the event name.
    /// </summary>
    /// <returns>The event name.</returns>
    protected abstract string EventName { get; }

    /// <summary>
    /// Same property rules as engineering events: null and empty-string values are omitted.
    /// </summary>
    IEnumerable<(string, object)> ILogProvider.GetEventProperties() => this.EventPropertyGetters().GetEventProperties();

    /// <summary>
    /// The abstract name is exposed as the analytics event name.
    /// </summary>
    string ILogProvider.EventName => this.EventName;
}
