/*
 * Declares two log event records for HTTP API calls: one for a finished request and one for a
 * request about to be retried. Each record overrides GetEventId with a fixed namespaced string and
 * yields name-and-getter pairs for its properties. Because the getters are lambdas, each one reads
 * its property's value when it is invoked, not when the pair is yielded.
 */
using System;
using System.Collections.Generic;
using Lorrivik.Logging.Core;

namespace EveryDollar.Events;

public record ApiRequestComplete : EventBase
{
    public string Method { get; set; }

    public string Uri { get; set; }

    public bool Succeeded { get; set; }

    public int StatusCode { get; set; }

    public long LatencyMs { get; set; }

    public string Error { get; set; }

    protected override string GetEventId() => "EveryDollar.Events.ApiRequestComplete";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("Method", () => Method);
        yield return ("Uri", () => Uri);
        yield return ("Succeeded", () => Succeeded);
        yield return ("StatusCode", () => StatusCode);
        yield return ("LatencyMs", () => LatencyMs);
        // Error is yielded whatever Succeeded holds, so the pair is present for successful
        // requests too.
        yield return ("Error", () => Error);
    }
}

public record RetryApiRequest : EventBase
{
    public string Method { get; set; }

    public string Uri { get; set; }

    public int StatusCode { get; set; }

    public int Tries { get; set; }

    /// <summary>
    /// RetryDelay is text rather than a TimeSpan, so its getter passes the string through as given.
    /// </summary>
    public string RetryDelay { get; set; }

    protected override string GetEventId() => "EveryDollar.Events.RetryApiRequest";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("Method", () => Method);
        yield return ("Uri", () => Uri);
        yield return ("StatusCode", () => StatusCode);
        yield return ("Tries", () => Tries);
        yield return ("RetryDelay", () => RetryDelay);
    }
}
