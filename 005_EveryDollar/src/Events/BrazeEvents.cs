/*
 * Declares two log event records for Braze failures. One carries an initialization error text and
 * the other a call-to-action URL string, each under a fixed event id.
 */
using System;
using System.Collections.Generic;
using Lorrivik.Logging.Core;

namespace EveryDollar.Events;

public record BrazeInitializationFailedInvalid : EventBase
{
    public string Error { get; set; }

    protected override string GetEventId() => "EveryDollar.Events.BrazeInitializationFailedInvalid";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("Error", () => Error);
    }
}

public record BrazeCtaUrlInvalid : EventBase
{
    public string CtaUrl { get; set; }

    protected override string GetEventId() => "EveryDollar.Events.BrazeCtaUrlInvalid";

    /// <summary>
    /// The yielded name matches the property name, as in the other records here.
    /// </summary>
    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("CtaUrl", () => CtaUrl);
    }
}
