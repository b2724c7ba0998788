using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace EveryDollar.Shared.Authentication.Events;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record UserLoggedOut : EventBase
{
    public string? Reason { get; set; }
    public string? Method { get; set; }

    protected override string GetEventId()
    {
        return "EveryDollar.Shared.Authentication.Events.UserLoggedOut";
    }

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("Reason", () => Reason!);
        yield return ("Method", () => Method!);
    }
}

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record RefreshTokenExpiredReason : EventBase {
    public double DaysSinceTokenExpired {get;set;}
    public string? InferredReason {get;set;}

    protected override string GetEventId() {
        return "EveryDollar.Shared.Authentication.Events.RefreshTokenExpiredReason";
    }

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters() {
        yield return ("DaysSinceTokenExpired", () => DaysSinceTokenExpired);
        yield return ("InferredReason", () => InferredReason!);
    }
}
