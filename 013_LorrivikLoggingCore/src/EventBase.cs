using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Represents an engineering event.
/// </summary>
public abstract record EventBase : ILogProvider
{
    /// <summary>
    /// Gets the event id.
    /// </summary>
    /// <returns>The event id.</returns>
    protected abstract string GetEventId();

    /// <summary>
    /// Property getters are invoked on every call, so each log reads the record's current values;
    /// null and empty-string values are dropped.
    /// </summary>
    IEnumerable<(string, object)> ILogProvider.GetEventProperties() => EventPropertyGetters().GetEventProperties();

    /// <summary>
    /// Gets the event property getters.
    /// </summary>
    /// <returns>The event property getters.</returns>
    protected abstract IEnumerable<(string, Func<object>)> EventPropertyGetters();

    /// <summary>
    /// The event id becomes the entry's EventId in the engineering pipeline.
    /// </summary>
    string ILogProvider.EventName => this.GetEventId();
}
