using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Events
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public record VersionLockoutScreen : ScreenBase
    {
        protected override string GetScreenName() => "VersionLockoutScreen";

        protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
        {
            yield break;
        }
    }

    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public record InstitutionUnavailableScreen : ScreenBase
    {
        protected override string GetScreenName() => "InstitutionUnavailableScreen";

        public long InstitutionId { get; set; }

        protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
        {
            yield return ("InstitutionId", () => InstitutionId);
        }
    }

    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public record SendApiRequest : Lorrivik.Logging.Core.EventBase
    {
        protected override string GetEventId() => "EveryDollar.Events.SendApiRequest";

        public string Method { get; set; }
        public string Uri { get; set; }

        protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
        {
            yield return ("Method", () => Method);
            yield return ("Uri", () => Uri);
        }
    }
}
