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
    public record TapGestureAnalyticsCriticalError : EventBase
    {
        private string? pageFullName;

        private string? elementId;

        private string? error;

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        protected override string? GetEventId()
        {
            return $"Lorrivik.LorrivikPlus.Maui.Analytics.TapGestureAnalyticsCriticalError";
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
        public string? ElementId
        {
            get => this.elementId;
            set => this.elementId = value;
        }

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        public string? Error
        {
            get => this.error;
            set => this.error = value;
        }

        [GeneratedCode( "Lorrivik.Logging.Bond.SourceGen", null )]
        [ExcludeFromCodeCoverage]
        protected override IEnumerable<(string, Func<object?>)> EventPropertyGetters()
        {
            yield return ("PageFullName", () => this.PageFullName);
            yield return ("ElementId", () => this.ElementId);
            yield return ("Error", () => this.Error);
        }
    }
}
