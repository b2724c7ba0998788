namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    using System;

    /// <summary>
    /// This class holds the configuration for the User Finalize Service Client.
    /// </summary>
    public class UserFinalizeServiceClientConfig
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserFinalizeServiceClientConfig"/> class.
        /// </summary>
        /// <param name="hostName">Host name.</param>
        /// <param name="port">Port.</param>
        /// <param name="defaultTimeout">Default Timeout.</param>
        public UserFinalizeServiceClientConfig(string hostName, int port, TimeSpan defaultTimeout)
        {
            // Nothing is checked here; the client rejects an empty host name when it is
            // constructed.
            HostName = hostName;
            Port = port;
            // Used as the default per-request timeout of the client.
            DefaultTimeout = defaultTimeout;
        }

        /// <summary>
        /// Gets the host name.
        /// </summary>
        public string HostName { get; }

        /// <summary>
        /// Gets the port.
        /// </summary>
        public int Port { get; }

        /// <summary>
        /// Gets the default timeout.
        /// </summary>
        public TimeSpan DefaultTimeout { get; }
    }
}
