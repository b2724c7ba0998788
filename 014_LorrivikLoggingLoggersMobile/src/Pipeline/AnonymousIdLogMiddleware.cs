/*
 * Stamps an anonymous ID, fetched from a caller-supplied delegate, onto each log entry before
 * passing it down the pipeline. Engineering entries get an AnonymousId property only when the ID
 * is non-null. Analytics entries always have AnonymousId assigned, so a null ID clears any earlier
 * value.
 */
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Loggers.Mobile.Pipeline;

/// <summary>
/// Convenience definition for the method responsible for providing the anonymous ID.
/// </summary>
public delegate string? AnonymousIdProvider();

public class AnonymousIdLogMiddleware : DelegatingLogMiddleware
{
    private readonly AnonymousIdProvider anonymousIdProvider;
    public AnonymousIdLogMiddleware(AnonymousIdProvider anonymousIdProvider)
    {
        ArgumentNullException.ThrowIfNull(anonymousIdProvider);
        this.anonymousIdProvider = anonymousIdProvider;
    }

    public AnonymousIdLogMiddleware(
        AnonymousIdProvider anonymousIdProvider,
        LogMiddleware innerMiddleware) :
        base(innerMiddleware)
    {
        ArgumentNullException.ThrowIfNull(anonymousIdProvider);
        this.anonymousIdProvider = anonymousIdProvider;
    }

    protected internal override void Handle(LogEntry entry)
    {
        // The provider runs once per entry, even for entry types that match neither case; those
        // pass through unchanged.
        string? anonymousId = anonymousIdProvider();
        
        switch (entry)
        {
            case EngineeringLogEntry logEntry
                when anonymousId != null:
                logEntry.Properties["AnonymousId"] = anonymousId;
                break;
            case AnalyticsLogEntry logEntry:
                logEntry.AnonymousId = anonymousId;
                break;
        }

        base.Handle(entry);
    }
}
