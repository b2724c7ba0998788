/*
 * Writes engineering log entries as single-line JSON envelopes with a fixed field order, and
 * ignores every other entry type. Handle casts the entry, and HandleEngineering builds the
 * envelope in a pooled StringBuilder. It adds the optional app version, correlation vector and
 * data fields, closes the object, and passes the line to Out, which subclasses can override to
 * redirect output. The app id is checked once in the constructor.
 */
using Microsoft.Extensions.ObjectPool;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace Lorrivik.Logging.Core.Transports;

/// <summary>
/// A transport that logs to the console according to the Apophenia Log Envelope schema.
/// </summary>
public abstract class ApopheniaLogTransport : LogTransport
{
    /// <summary>
    /// Doubled braces are literal braces in string.Format; the object is left open so optional
    /// fields can follow, and {3:O} gives a round-trip ISO 8601 time.
    /// </summary>
    private const string EnvelopeFormat = "{{" +
                                          "\"event_fmt\":\"2.3\"," +
                                          "\"action\":\"{0}\"," +
                                          "\"app_id\":\"{1}\"," +
                                          "\"instance\":\"{2}\"," +
                                          "\"time\":\"{3:O}\"," +
                                          "\"priority\":\"{4}\"," +
                                          "\"event_id\":\"{5}\"";

    /// <summary>
    /// Closes the envelope after the data value; the trailing doubled brace emits one literal
    /// brace.
    /// </summary>
    private const string CustomDataFormat = ",\"data\":{0}}}";
    private const string CorrelationVectorFormat = ",\"cv\":\"{0}\"";
    private const string AppVersionFormat = ",\"app_ver\":\"{0}\"";

    private readonly ObjectPool<StringBuilder> stringBuilderPool = new DefaultObjectPoolProvider().CreateStringBuilderPool(1, 20);

    protected ApopheniaLogTransport(string appId)
    {
        if (string.IsNullOrWhiteSpace(appId))
        {
            throw new ArgumentException("Invalid App Id");
        }

        this.AppId = appId;
        this.AppVersion = GetAssemblyVersion();
    }

    protected string AppId { get; }
    protected string AppVersion { get; }

    protected internal override void Handle(LogEntry log)
    {
        this.HandleEngineering(log as EngineeringLogEntry);
    }

    protected void HandleEngineering(EngineeringLogEntry? log)
    {
        if (log is null) return;

        string customData = log.Properties.GetPropertiesString();
        string? correlationVector = log.CorrelationVector == default ? null : string.Format(CorrelationVectorFormat, log.CorrelationVector!.Value);
        string? appVersion = AppVersion == null ? null : string.Format(AppVersionFormat, AppVersion);

        StringBuilder sb = this.stringBuilderPool.Get();
        try
        {
            // The time field is the moment of writing, not log.Timestamp, and event_id is a new
            // Guid per line; data is added only when the properties string is longer than two
            // characters, otherwise a lone brace closes the envelope.
            this.Out(
                sb.AppendFormat(EnvelopeFormat, log.EventId, this.AppId, Environment.MachineName, DateTime.UtcNow,
                        string.IsNullOrEmpty(log.Priority) ? "none" : log.Priority, Guid.NewGuid())
                    .Append(appVersion)
                    .Append(correlationVector)
                    .Append(customData.Length > 2 ? string.Format(CustomDataFormat, customData) : "}")
                    .ToString());
        }
        finally
        {
            // The builder returns to the pool even when Out throws.
            this.stringBuilderPool.Return(sb);
        }
    }

    protected virtual void Out(string logLine) => Console.WriteLine(logLine);

    /// <summary>
    /// Yields null when there is no entry assembly or its Location is empty, so app_ver is then
    /// left out.
    /// </summary>
    private static string? GetAssemblyVersion()
    {
        var entryAssembly = Assembly.GetEntryAssembly();
        if (entryAssembly is null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(entryAssembly.Location))
        {
            return null;
        }

        return FileVersionInfo.GetVersionInfo(entryAssembly.Location).FileVersion;
    }
}
