using Lorrivik.Logging.Core;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace EveryDollar.Events
{
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record SmartMoneyGetUnitCancelledEvent : EventBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string GetEventId() => "EveryDollar.Events.SmartMoneyGetUnitCancelledEvent";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string Message { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int SourceStatusCode { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string SourceErrorMessage { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("Message", () => Message);
        yield return new ValueTuple<string, Func<object>>("SourceStatusCode", () => SourceStatusCode);
        yield return new ValueTuple<string, Func<object>>("SourceErrorMessage", () => SourceErrorMessage);
    }
}
}
