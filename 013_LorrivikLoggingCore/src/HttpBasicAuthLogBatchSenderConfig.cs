namespace Lorrivik.Logging.Core;

/// <summary>
/// Configuration options for an <see cref="HttpBasicAuthLogBatchSender"/>.
/// </summary>
public class HttpBasicAuthLogBatchSenderConfig
{
    /// <summary>
    /// Gets or sets the URL to send logs to.
    /// </summary>
    public required string IngestUrl { get; init; }

    /// <summary>
    /// Gets or sets the optional basic auth username.
    /// </summary>
    public string BasicAuthUsername { get; init; } = string.Empty;

    /// <summary>
    /// Gets or sets the optional basic auth password.
    /// </summary>
    public string BasicAuthPassword { get; init; } = string.Empty;
}
