/*
 * Fetches recommendations and updates a recommendation's status through the BFF client, mapping
 * the reply into models. Failures go through RepositoryResult.Failure, and a null client error
 * becomes an empty string rather than staying null.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.Services;

public class RecommendationsRepository(IBffClient bffClient) : IRecommendationsRepository
{
    private readonly IBffClient bffClient = bffClient;

    public async Task<RepositoryResult<List<IRecommendationModel>>> GetRecommendationsAsync(CancellationToken cancellationToken)
    {
        var result = await bffClient.GetRecommendationsAsync(new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModels(this))
            : RepositoryResult<List<IRecommendationModel>>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }

    public async Task<RepositoryResult<IRecommendationModel>> UpdateRecommendationStatusAsync(string recommendationId, UpdateRecommendationContract toBeUpdated, CancellationToken cancellationToken)
    {
        // The given id and update contract are sent as they are; on success the returned
        // recommendation is mapped, with this repository passed to ToModel.
        var result = await bffClient.UpdateRecommendationStatusAsync(recommendationId, toBeUpdated, new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel(this))
            : RepositoryResult<IRecommendationModel>.Failure(result.StatusCode, result.Error ?? string.Empty);
    }
}
