/*
 * Base for tracked events. Its property list starts with ("EventName", EventName), then yields the
 * derived record's properties, and its event id is that same name.
 */
using Lorrivik.Logging.Core;
using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Loggers.Mobile;

public abstract record TrackBase : ILogProvider
{
    protected abstract IEnumerable<(string, Func<object>)> EventPropertyGetters();

    protected abstract string EventName { get; }

    IEnumerable<(string, object)> ILogProvider.GetEventProperties()
    {
        yield return (nameof(EventName), EventName);

        foreach (var prop in EventPropertyGetters().GetEventProperties())
            yield return prop;
    }

    string ILogProvider.EventId => EventName;
}
