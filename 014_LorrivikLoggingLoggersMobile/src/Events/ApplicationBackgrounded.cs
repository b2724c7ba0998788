using System.Collections.Generic;
using System;
using System.CodeDom.Compiler;
using Lorrivik.Logging.Core;
#nullable disable

namespace Lorrivik.Logging.Loggers.Mobile.Events
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public record ApplicationBackgrounded : TrackBase
    {
    	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        protected override string EventName => "ApplicationBackgrounded";
    	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
        {
            yield break;
        }
    }
}
