/*
 * Fetches recommendation models and updates one by id with an update contract. Each call returns
 * its model in a RepositoryResult.
 */
using EveryDollar.Domains.SmartMoney.Models;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.Services;

public interface IRecommendationsRepository
{
    Task<RepositoryResult<List<IRecommendationModel>>> GetRecommendationsAsync(CancellationToken cancellationToken);

    Task<RepositoryResult<IRecommendationModel>> UpdateRecommendationStatusAsync(
        string recommendationId, UpdateRecommendationContract toBeUpdated, CancellationToken cancellationToken);
}
