/*
 * Holds the base address and default request timeout that BffClient copies into its
 * ApiClientConfig when constructed.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client
{
	using System;

	public class BffClientConfig
	{
		public BffClientConfig(Uri baseUrl, TimeSpan defaultTimeout)
		{
			BaseUrl = baseUrl;
			DefaultTimeout = defaultTimeout;
		}

		public Uri BaseUrl { get; }

		public TimeSpan DefaultTimeout { get; }
	}
}
