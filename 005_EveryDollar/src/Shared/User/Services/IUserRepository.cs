/*
 * Fetches user info asynchronously and returns the UserRecord wrapped in a RepositoryResult.
 */
using EveryDollar.Common;
using EveryDollar.Shared.User.Models;

namespace EveryDollar.Shared.User.Services;

public interface IUserRepository
{
    Task<RepositoryResult<UserRecord>> GetUserInfoAsync(CancellationToken cancellationToken);
}
