/*
 * Declares a tracking record that derives from TrackBase rather than EventBase and reports whether
 * notifications are enabled, naming itself through EventName instead of an event id.
 */
using System;
using System.Collections.Generic;
using Lorrivik.Logging.Core;

namespace EveryDollar.Events;

public record NotificationStatusChanged : TrackBase
{
    public bool NotificationsEnabled { get; set; }

    protected override string EventName => "NotificationStatusChanged";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("NotificationsEnabled", () => NotificationsEnabled);
    }
}
