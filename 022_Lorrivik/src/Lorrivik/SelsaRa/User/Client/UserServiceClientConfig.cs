using System;
using Lorrivik.Common.ApiClient.Core;

namespace Lorrivik.SelsaRa.User.Client
{
    /// <summary>
    /// Configuration of the user service client.
    /// </summary>
    public class UserServiceClientConfig
    {
        /// <summary>
        /// Values are stored as given; only HostName is checked, by UserClient.
        /// </summary>
        public UserServiceClientConfig(
            string hostName,
            int port,
            TimeSpan defaultTimeout)
        {
            HostName = hostName;
            Port = port;
            DefaultTimeout = defaultTimeout;
        }

        /// <summary>
        /// Gets the host name of the user service.
        /// </summary>
        public string HostName { get; }

        /// <summary>
        /// Used in the base URI, which always uses https.
        /// </summary>
        public int Port { get; }

        public TimeSpan DefaultTimeout { get; }
    }
}
