using System.Collections.Immutable;
using Lorrivik.Logging.Core.Internal;

namespace Lorrivik.Logging.Core.Pipeline;

/// <summary>
/// Given a list of transports, this class will handle the delivery of logs to each transport.
/// </summary>
/// <param name="transports">List of destination transports</param>
public class LogTransportHandler(IEnumerable<LogTransport> transports) : LogMiddleware
{
    /// <summary>
    /// Copied once, so changes to the source sequence after construction have no effect.
    /// </summary>
    private readonly ImmutableArray<LogTransport> transports = ImmutableArray.Create([.. transports]);

    protected internal override void Handle(LogEntry log)
    {
        // Each transport has its own try, so an exception in one transport does not skip the
        // transports after it.
        foreach (var transport in this.transports)
        {
            try
            {
                transport.Handle(log);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
