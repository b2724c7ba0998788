using System.Net.Http.Json;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using EveryDollar.Common;
using EveryDollar.Shared.BffClient;
using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;

namespace EveryDollar.Shared.DebtSnowball.ApiClient;
/// <inheritdoc />
public class DebtSnowballApiClient : BffClientBase, IDebtSnowballApiClient
{
    /// <summary>
    /// DebtSnowball API client constructor.
    /// </summary>
    /// <param name="config">Debt snowball client configuration object.</param>
    /// <param name="retryPolicy">The api retry policy.</param>
    /// <param name="clientLogger">The api client logger.</param>
    /// <param name="authService">The authService.</param>
    /// <param name="attributesProvider">UserAgentAttributesProvider.</param>
    /// <param name="requestHandler">HttpMessageHandler.</param>
    public DebtSnowballApiClient(
        BffClientConfig config,
        IRetryPolicy retryPolicy,
        IApiClientLogger clientLogger,
        IAuthService authService,
        IUserAgentAttributesProvider attributesProvider,
        HttpMessageHandler requestHandler)
        : base(config, retryPolicy, clientLogger, authService, attributesProvider, requestHandler)
    { }

    /// <summary>
    /// Get or create debt snowball for given user identifier.
    /// </summary>
    public async Task<BffClientResult<DebtSnowballContract>> GetOrCreateDebtSnowballAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        // The body is read as DebtSnowballContract; the name suggests the backend creates the
        // snowball if none exists.
        var request = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/debtsnowball")
            .WithCorrelationVector(cv)
            .Build();

        var response = await SendAsync(request, cancellationToken);
        return await response.ToResultAsync<DebtSnowballContract>(cancellationToken);
    }

    /// <summary>
    /// Get baseline debt snowball for given user identifier.
    /// </summary>
    public async Task<BffClientResult<DebtSnowballContract>> GetBaselineDebtSnowballAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder
                    .BuildGetRequest()
                    .WithUri($"/api/debtsnowball/baseline")
                    .WithCorrelationVector(cv)
                    .Build();

        // Same request shape as the other GETs; only the path changes.
        var response = await this.SendAsync(request, cancellationToken);
        return await response.ToResultAsync<DebtSnowballContract>(cancellationToken);
    }

    /// <summary>
    /// Simulates debt snowball using all recommendations for given user identifier.
    /// </summary>
    public async Task<BffClientResult<DebtSnowballContract>> SimulateDebtSnowballUsingAllRecommendationsAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/debtsnowball/all-recommendations")
            .WithCorrelationVector(cv)
            .Build();

        var response = await this.SendAsync(request, cancellationToken);
        return await response.ToResultAsync<DebtSnowballContract>(cancellationToken);
    }

    /// <summary>
    /// Simulates debt snowball using committed recommendations for given user identifier.
    /// </summary>
    public async Task<BffClientResult<DebtSnowballContract>> SimulateDebtSnowballUsingCommittedRecommendationsAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/debtsnowball/committed-recommendations")
            .WithCorrelationVector(cv)
            .Build();

        var response = await this.SendAsync(request, cancellationToken);
        return await response.ToResultAsync<DebtSnowballContract>(cancellationToken);
    }

    /// <summary>
    /// Updates debt in existing debt snowball.
    /// </summary>
    /// <param name="snowballExternalId">Debt snowball external identifier to update.</param>
    /// <param name="debtExternalId">Debt external identifier to update.</param>
    /// <param name="updateDebtRequestContract">Contract used to update the debt.</param>
    /// <param name="cv">CorrelationVector.</param>
    /// <param name="cancellationToken">Cancellation Token.</param>
    public async Task<BffClientResult<DebtContract>> UpdateDebtAsync(
        string snowballExternalId,
        string debtExternalId,
        UpdateDebtRequestContract updateDebtRequestContract,
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        // Unlike the GET requests, this one attaches no correlation vector, so the cv parameter
        // goes unused. The ids are placed into the path without escaping.
        var request = HttpRequestBuilder
            .BuildPutRequest()
            .WithUri($"/api/debtsnowball/{snowballExternalId}/debt/{debtExternalId}")
            .WithJsonContent(updateDebtRequestContract)
            .Build();

        var response = await SendAsync(request, cancellationToken);
        return await response.ToResultAsync<DebtContract>(cancellationToken);
    }
}
