/*
 * Fetches modules and units and moves through a unit's prompts, and each result comes wrapped in a
 * RepositoryResult. A unit is fetched either by module and unit slugs or by its Uri.
 * StartUnitAsync, SubmitPromptAsync and GoBackAsync each return an IPromptModel, and the last two
 * take the current prompt.
 */
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Services;

public interface IPromptSentimentRepository
{
	Task<RepositoryResult<List<IModuleModel>>> GetAvailableModulesAsync(CancellationToken cancellationToken);
	Task<RepositoryResult<IModuleModel>> GetModuleAsync(string slug, CancellationToken cancellationToken);
	Task<RepositoryResult<IUnitModel>> GetUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken);
	Task<RepositoryResult<IUnitModel>> GetUnitAsync(Uri unitUri, CancellationToken cancellationToken);
	Task<RepositoryResult<IPromptModel>> GoBackAsync(IPromptModel prompt, CancellationToken cancellationToken);
	Task<RepositoryResult<IPromptModel>> StartUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken);
	Task<RepositoryResult<IPromptModel>> SubmitPromptAsync(IPromptModel prompt, CancellationToken cancellationToken);
}
