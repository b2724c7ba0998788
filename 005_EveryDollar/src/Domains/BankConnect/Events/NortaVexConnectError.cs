using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace EveryDollar.Domains.BankConnect.Events;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record NortaVexConnectError : EventBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int ErrorCode { get; set; }

    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string ErrorMessage { get; set; }

    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string GetEventId() => "EveryDollar.Domains.BankConnect.Events.NortaVexConnectError";

    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("ErrorCode", () => this.ErrorCode);
        yield return ("ErrorMessage", () => this.ErrorMessage);
    }
}
