namespace Lorrivik.Logging.Core;

/// <summary>
/// Represents a trace ID that is used to associate log entries with a particular event.
/// </summary>
public readonly struct TraceId(string value) 
{
    /// <summary>
    /// Gets the trace ID value.
    /// </summary>
    public string Value { get; } = value;

    /// <summary>
    /// Implicitly converts a <see cref="string"/> to a <see cref="TraceId"/>.
    /// </summary>
    /// <param name="value">The string value to convert.</param>
    /// <returns>A new <see cref="TraceId"/> with the specified value.</returns>
    public static implicit operator TraceId(string value) => new(value);

    /// <summary>
    /// Implicitly converts a <see cref="TraceId"/> to a <see cref="string"/>.
    /// </summary>
    /// <param name="traceId">The trace ID to convert.</param>
    /// <returns>The string value of the trace ID.</returns>
    public static implicit operator string(TraceId traceId) => traceId.Value;

}
