/*
 * Refit client that PUTs user presence, with the platform fixed to android in the query.
 */
using Refit;

namespace EveryDollar.Shared.Logging;
public interface IUserPresenceClient
{
    [Put("/api/user/presence?platform=android")]
    Task<IApiResponse> UpdateUserPresenceAsync();
}
