using System.Diagnostics.CodeAnalysis;

namespace Lorrivik.Logging.Core.Internal;

/// <summary>
/// An Apophenia-type log entry
/// </summary>
public abstract record LogEntry
{
    protected LogEntry()
    {
        this.MessageId = Guid.NewGuid();
        this.Timestamp = DateTime.UtcNow;
    }

    /// <summary>
    /// Copies the identity and timestamp of the original, so a record clone keeps the same
    /// MessageId.
    /// </summary>
    [SetsRequiredMembers]
    protected LogEntry(LogEntry original)
    {
        this.MessageId = original.MessageId;
        this.EventType = original.EventType;
        this.Timestamp = original.Timestamp;
        // Properties is shared by reference with the original, not copied.
        this.Properties = original.Properties;
    }
    
    /// <summary>
    /// Unique ID for this log entry
    /// </summary>
    public Guid MessageId { get; internal set; }

    /// <summary>
    /// Static ID of the event type
    /// </summary>
    public required string EventType { get; init; }
    
    /// <summary>
    /// UTC timestamp of when the log was generated
    /// </summary>
    public DateTime Timestamp { get; internal set; }

    /// <summary>
    /// Key/value pairs for custom/configurable data
    /// </summary>
    public required Dictionary<string, object> Properties { get; init;  }
}
