/*
 * Fetches personalized content as backend client contracts: one module, a list of personalized
 * units and a list of unified playlist units. Each result comes wrapped in a RepositoryResult, and
 * each call is cancellable.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.PersonalizedContent.Services;

public interface IPersonalizedContentRepository
{
	Task<RepositoryResult<ModuleContract>> GetPersonalizedModuleAsync(CancellationToken cancellationToken);

	Task<RepositoryResult<List<UnitContract>>> GetPersonalizedUnitsAsync(CancellationToken cancellationToken);

	Task<RepositoryResult<List<UnitContract>>> GetUnifiedPlaylistUnitsAsync(CancellationToken cancellationToken);
}
