namespace Lorrivik.Logging.Core.Internal;

/// <summary>
/// Analytics Log Entry
/// </summary>
public record AnalyticsLogEntry : LogEntry
{
    /// <summary>
    /// Name of the event
    /// </summary>
    public required string EventName { get; init; }

    /// <summary>
    /// Identified user name (optional)
    /// </summary>
    public string? UserId { get; set; }

    /// <summary>
    /// Guest/anonymous user id (optional)
    /// </summary>
    public string? AnonymousId { get; set; }
    
    /// <summary>
    /// Custom context (optional)
    /// </summary>
    public Dictionary<string, object>? Context { get; set; }
}
