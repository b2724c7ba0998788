/*
 * Loads the user profile, wrapped in a RepositoryResult, with cancellation.
 */
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

namespace EveryDollar.Domains.SmartMoney.Services;

public interface IEveryDollarUserProfileRepository
{
	Task<RepositoryResult<EveryDollarProfile>> LoadAsync(CancellationToken cancellationToken);
}
