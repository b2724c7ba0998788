namespace Lorrivik.Logging.Core.Pipeline;

/// <summary>
/// A Log Transport, used to define outputs and destinations of logs. Attempts to unify the concept of appenders in
/// various logging libraries.
/// </summary>
public abstract class LogTransport : LogMiddleware
{
} 
