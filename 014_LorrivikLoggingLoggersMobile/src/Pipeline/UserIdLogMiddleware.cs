using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Loggers.Mobile.Pipeline;

/// <summary>
/// Convenience definition for the method responsible for providing the user ID.
/// </summary>
public delegate string? UserIdProvider();

/// <summary>
/// A middleware which injects the user ID into the logging pipeline.
/// </summary>
public class UserIdLogMiddleware : DelegatingLogMiddleware
{
    private readonly UserIdProvider userIdProvider;
    public UserIdLogMiddleware(UserIdProvider userIdProvider)
    {
        ArgumentNullException.ThrowIfNull(userIdProvider);
        this.userIdProvider = userIdProvider;
    }

    public UserIdLogMiddleware(
        UserIdProvider userIdProvider,
        LogMiddleware innerMiddleware) :
        base(innerMiddleware)
    {
        ArgumentNullException.ThrowIfNull(userIdProvider);
        this.userIdProvider = userIdProvider;
    }

    protected internal override void Handle(LogEntry entry)
    {
        // Read once for each entry, so a login or logout applies to the next log.
        string? userId = userIdProvider();

        switch (entry)
        {
            // Engineering entries get UserId only when it is not null, so a null never removes an
            // existing value.
            case EngineeringLogEntry logEntry
                when userId != null:
                logEntry.Properties["UserId"] = userId;
                break;
            case AnalyticsLogEntry logEntry:
                // Always assigned, null included, so an analytics entry with no user carries a
                // null UserId.
                logEntry.UserId = userId;
                break;
        }

        base.Handle(entry);
    }
}
