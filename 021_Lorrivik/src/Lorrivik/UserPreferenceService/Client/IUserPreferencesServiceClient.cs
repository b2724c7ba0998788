using Microsoft.CorrelationVector;

namespace Lorrivik.UserPreferenceService.Client;

/// <summary>
/// Interface for UserPreferenceServiceClient
/// </summary>
/// <typeparam name="T">Type of object</typeparam>
public interface IUserPreferencesServiceClient<T> where T : class
{
    /// <summary>
    /// Get User preferences.
    /// </summary>
    /// <param name="correlationVector">Correlation vector.</param>
    /// <param name="cancellationToken">CancellationToken.</param>
    /// <returns>List of user preferences.</returns>
    Task<UserPreferenceServiceResult<T>> GetUserPreferencesAsync(
        CorrelationVector correlationVector,
        CancellationToken cancellationToken);

    /// <summary>
    /// Update user preference.
    /// </summary>
    /// <param name="instance">UserPreferences instance.</param>
    /// <param name="correlationVector">Correlation vector.</param>
    /// <param name="cancellationToken">CancellationToken.</param>
    /// <returns>Details about the operation's success.</returns>
    Task<UserPreferenceServiceResult<T>> UpdatePreferenceAsync(
        T instance,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken);
}
