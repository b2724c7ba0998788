using Lorrivik.Logging.Core.Internal;

namespace Lorrivik.Logging.Core.Pipeline;

/// <summary>
/// Used to delegate to an inner middleware such that a chain of middleware can be built
/// </summary>
public abstract class DelegatingLogMiddleware : LogMiddleware
{
    /// <summary>
    /// With no inner middleware set, Handle does nothing and the entry goes no further.
    /// </summary>
    protected DelegatingLogMiddleware()
    {
    }

    protected DelegatingLogMiddleware(LogMiddleware innerMiddleware)
    {
        this.InnerMiddleware = innerMiddleware;
    }

    /// <summary>
    /// The next middleware in the pipeline.
    /// </summary>
    public LogMiddleware? InnerMiddleware { get; set; }
    
    protected internal override void Handle(LogEntry log)
    {
        this.InnerMiddleware?.Handle(log);
    }
}
