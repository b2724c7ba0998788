namespace Lorrivik.UserPreferenceService.Client;

/// <summary>
/// UserPreferenceServiceClientConfig.
/// </summary>
public class UserPreferenceServiceClientConfig
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserPreferenceServiceClientConfig"/> class.
    /// </summary>
    /// <param name="applicationId">ApplicationId.</param>
    /// <param name="hostName">HostName.</param>
    /// <param name="port">Port.</param>
    /// <param name="defaultTimeout">DefaultTimeout.</param>
    public UserPreferenceServiceClientConfig(
        string applicationId,
        string hostName,
        int port,
        TimeSpan defaultTimeout)
    {
        // Values are stored as given; only the client constructor checks HostName.
        ApplicationId = applicationId;
        HostName = hostName;
        Port = port;
        // Used as the client-wide default request timeout.
        DefaultTimeout = defaultTimeout;
    }

    /// <summary>
    /// Gets the base network address for the downstream service.
    /// </summary>
    public string HostName { get; }

    /// <summary>
    /// Gets the network port to connect to.
    /// </summary>
    public int Port { get; }

    /// <summary>
    /// Gets client wide request timeout.
    /// </summary>
    public TimeSpan DefaultTimeout { get; }
    
    /// <summary>
    /// Gets application Id
    /// </summary>
    public string ApplicationId { get; }
}
