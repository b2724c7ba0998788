#nullable enable

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace Lorrivik.LorrivikPlus.Maui.Analytics
{
    [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
    [ExcludeFromCodeCoverage]
    public record PageScreenNotSetError : EventBase
    {
        private string? pageFullName;

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        protected override string? GetEventId()
        {
            return $"Lorrivik.LorrivikPlus.Maui.Analytics.PageScreenNotSetError";
        }

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        public string? PageFullName
        {
            get => this.pageFullName;
            set => this.pageFullName = value;
        }

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        protected override IEnumerable<(string, Func<object?>)> EventPropertyGetters()
        {
            yield return ("PageFullName", () => this.PageFullName);
        }
    }
}
