using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EveryDollar.Events;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record BudgetSelected : Lorrivik.Logging.Core.TrackBase
{
    protected override string EventName => "BudgetSelected";

    public bool PreviousMonth { get; set; }
    
    public bool CurrentMonth { get; set; }
    
    public bool FutureMonth { get; set; }

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("PreviousMonth", () => PreviousMonth);
        yield return ("CurrentMonth", () => CurrentMonth);
        yield return ("FutureMonth", () => FutureMonth);
    }
}
