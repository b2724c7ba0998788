using Lorrivik.Logging.Core.Internal;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Used by the Batched Log Transport to handle formatting and batching of log entries.
/// </summary>
public interface ILogFormatter
{
    /// <summary>
    /// Returning null drops the entry before it is persisted.
    /// </summary>
    string? Format(LogEntry log);
    string BuildBatch(IEnumerable<string> logs);
}
