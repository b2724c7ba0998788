using Lorrivik.Logging.Core;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace EveryDollar.Events
{
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record AndroidSecureStorageAccessError : EventBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string GetEventId() => "EveryDollar.Events.AndroidSecureStorageAccessError";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string Method { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("Method", () => Method);
    }
}
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record NonBlockingLoadingError : EventBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string GetEventId() => "EveryDollar.Events.NonBlockingLoadingError";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string Error { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("Error", () => Error);
    }
}
}
