/*
 * Contract for reporting which platform the user is on.
 */
using EveryDollar.Common;

namespace EveryDollar.Clients.User;
public interface ILorrivikPlusUserProfileHttpClient
{
    Task UpdateUserPresence(UserPlatformType type);
}
