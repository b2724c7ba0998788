namespace EveryDollar.Shared.BffClient;

/// <summary>
/// Configuration for BFF API client.
/// </summary>
public record BffClientConfig(Uri baseUrl, TimeSpan defaultTimeout)
{
	/// <summary>
	/// Gets the base URL for the API.
	/// </summary>
	public Uri BaseUrl { get; } = baseUrl;

	/// <summary>
	/// Gets the default timeout for API requests.
	/// </summary>
	public TimeSpan DefaultTimeout { get; } = defaultTimeout;
}
