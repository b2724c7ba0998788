using Lorrivik.Logging.Core.Internal;

namespace Lorrivik.Logging.Core.Pipeline;

/// <summary>
/// Base class for log middleware
/// </summary>
public abstract class LogMiddleware
{
    /// <summary>
    /// Each middleware either consumes the entry or passes it on; the shown chain runs
    /// synchronously on the caller's thread.
    /// </summary>
    protected internal abstract void Handle(LogEntry log);
}
