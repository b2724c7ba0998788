/*
 * Debt snowball calls through the BFF client. Each call takes a CorrelationVector and a
 * cancellation token and returns a BffClientResult wrapping a contract. Four of them return a
 * whole snowball: get-or-create, a baseline, and simulations that use all recommendations or only
 * the committed ones.
 */
using EveryDollar.Shared.BffClient;
using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;
using Microsoft.CorrelationVector;

namespace EveryDollar.Shared.DebtSnowball.ApiClient;

public interface IDebtSnowballApiClient
{
    Task<BffClientResult<DebtSnowballContract>> GetOrCreateDebtSnowballAsync(CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffClientResult<DebtSnowballContract>> GetBaselineDebtSnowballAsync(CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffClientResult<DebtSnowballContract>> SimulateDebtSnowballUsingAllRecommendationsAsync(CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffClientResult<DebtSnowballContract>> SimulateDebtSnowballUsingCommittedRecommendationsAsync(CorrelationVector cv, CancellationToken cancellationToken);

    /// <summary>
    /// Targets one debt by both the snowball's and the debt's external ids, and returns a single
    /// debt contract rather than a snowball.
    /// </summary>
    Task<BffClientResult<DebtContract>> UpdateDebtAsync(
        string snowballExternalId,
        string debtExternalId,
        UpdateDebtRequestContract updateDebtRequestContract,
        CorrelationVector cv,
        CancellationToken cancellationToken);
}
