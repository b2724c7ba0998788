/*
 * Analytics identity record with a null event name and no properties unless a derived record
 * overrides EventPropertyGetters to yield getters.
 */
using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Core;

public record Identity(string UserId) : ILogProvider
{
    IEnumerable<(string, object)> ILogProvider.GetEventProperties() => this.EventPropertyGetters().GetEventProperties();

    protected virtual IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield break;
    }

    string ILogProvider.EventName => null;
}
