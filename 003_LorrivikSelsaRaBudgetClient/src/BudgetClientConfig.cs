namespace Lorrivik.SelsaRa.Budget.Client;

/// <summary>
/// The <see cref="BudgetClientConfig"/> class represents the configuration settings for the Budget Client.
/// </summary>
/// <param name="baseUrl">The base URL of the Budget Service API.</param>
/// <param name="defaultTimeout">The default timeout for Budget Service API requests.</param>
public class BudgetClientConfig(Uri baseUrl, TimeSpan defaultTimeout)
{
    /// <summary>
    /// Gets the base URL of the Budget Service API.
    /// </summary>
    public Uri BaseUrl { get; } = baseUrl;

    /// <summary>
    /// Gets the default timeout.
    /// </summary>
    public TimeSpan DefaultTimeout { get; } = defaultTimeout;
}
