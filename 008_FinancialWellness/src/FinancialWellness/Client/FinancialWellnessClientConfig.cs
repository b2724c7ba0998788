/*
 * Holds the host, port and timeout that FinancialWellnessClient uses for its base URI and default
 * timeout.
 */
using System;

namespace FinancialWellness.Client
{
	public class FinancialWellnessClientConfig
	{
		public string HostName { get; }
		public int Port { get; }
	    public TimeSpan DefaultTimeout { get; }

		public FinancialWellnessClientConfig(string hostName, int port, TimeSpan defaultTimeout)
		{
			HostName = hostName;
			Port = port;
		    DefaultTimeout = defaultTimeout;
		}
	}
}
