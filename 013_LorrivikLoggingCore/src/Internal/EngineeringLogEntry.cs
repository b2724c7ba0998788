using Microsoft.CorrelationVector;

namespace Lorrivik.Logging.Core.Internal;

/// <summary>
/// Engineering Log Entry 
/// </summary>
public record EngineeringLogEntry: LogEntry
{
    /// <summary>
    /// A unique string identifying the log
    /// </summary>
    public required string EventId { get; init; }
    
    /// <summary>
    /// Priority level of this log
    /// </summary>
    public string? Priority{ get; init; }
    
    /// <summary>
    /// Correlation vector 
    /// </summary>
    [Obsolete("Use Trace Id instead")]
    public CorrelationVector? CorrelationVector { get; init; }

    /// <summary>
    /// Trace ID to associate multiple log entries and infrastructure outside of the scope of the application
    /// </summary>
    public string? TraceId { get; init; }
}
