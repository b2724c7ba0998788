using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using System.Text.Json;

namespace Lorrivik.Logging.Loggers.Mobile.Transports;

/// <summary>
/// A log transport for the console.
/// </summary>
public class ConsoleTransport : LogTransport
{
    /// <summary>
    /// Created once per transport and reused for every entry. WriteIndented is set only in the
    /// constructor.
    /// </summary>
    private readonly JsonSerializerOptions options = new();

    /// <summary>
    /// Create a new instance of <see cref="ConsoleTransport"/> with optional indenting.
    /// </summary>
    /// <param name="indent">Whether to indent the console logging.</param>
    public ConsoleTransport(bool indent = false)
    {
        options.WriteIndented = indent;
    }

    protected internal override void Handle(LogEntry log)
    {
        // Serializes using the declared LogEntry type, so members found only on subclasses are not
        // written.
        string rawLog = JsonSerializer.Serialize(log, options);
        Console.WriteLine(rawLog);
    }
}
