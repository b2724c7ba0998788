/*
 * Refit contract for reading and patching user preferences: GET and PATCH on the same endpoint,
 * each returning an ApiResponse that wraps UserPreference.
 */
using System.Threading;
using Refit;

namespace EveryDollar.Shared.Settings.Remote;

public interface IUserPreferenceClient
{
    [Get("/api/user/preferences")]
    Task<ApiResponse<UserPreference>> GetPreferencesAsync(CancellationToken cancellationToken);

    [Patch("/api/user/preferences")]
    Task<ApiResponse<UserPreference>> UpdatePreferencesAsync([Body] UserPreference preferences, CancellationToken cancellationToken);
}
