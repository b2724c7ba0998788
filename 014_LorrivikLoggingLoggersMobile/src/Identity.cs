/*
 * Carries a user id as a log provider whose event id is "Identify" and whose property list is
 * empty unless a derived record overrides the getters. Clear builds an identity with a null id and
 * calls Identify on it.
 */
using Lorrivik.Logging.Core;
using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Loggers.Mobile;

public record Identity : ILogProvider
{
    private readonly string userId;

    public Identity(string userId)
    {
        this.userId = userId;
    }

    public string UserId => userId;

    public static void Clear()
    {
        new Identity(null).Identify();
    }

    string ILogProvider.EventId => nameof(MobileLogger.Identify);

    protected virtual IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield break;
    }

    IEnumerable<(string, object)> ILogProvider.GetEventProperties()
    {
        return EventPropertyGetters().GetEventProperties();
    }
}
