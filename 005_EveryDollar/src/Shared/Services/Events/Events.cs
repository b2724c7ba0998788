/*
 * Declares two logging events for abandoned sign-up and sign-in flows. Each one reports only its
 * fixed, fully qualified event id and yields no properties.
 */
using Lorrivik.Logging.Core;

namespace EveryDollar.Shared.Services.Events;

public record SignUpCancelled : EventBase
{
    protected override string GetEventId()
        => "EveryDollar.Shared.Services.Events.SignUpCancelled";

    protected override IEnumerable<(string, Func<object?>)> EventPropertyGetters()
    {
        yield break;
    }
}

public record SignInCancelled : EventBase
{
    protected override string GetEventId()
        => "EveryDollar.Shared.Services.Events.SignInCancelled";

    protected override IEnumerable<(string, Func<object?>)> EventPropertyGetters()
    {
        yield break;
    }
}
