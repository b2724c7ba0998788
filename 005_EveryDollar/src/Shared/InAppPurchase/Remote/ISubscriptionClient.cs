/*
 * Refit HTTP interface for subscriptions: it posts a new subscription, gets offers and posts a
 * trial eligibility check. The offers route fixes provider=google in its query, and Refit adds the
 * unattributed product argument as another query parameter.
 */
using EveryDollar.Shared.InAppPurchase.Models;
using Refit;

namespace EveryDollar.Shared.InAppPurchase.Remote;

public interface ISubscriptionClient
{
    [Post("/api/subscriptions")]
    Task<IApiResponse> CreateUserSubscriptionAsync([Body] CreateSubscriptionRequest request, CancellationToken cancellationToken);

    [Get("/api/subscription/offers?provider=google")]
    Task<IApiResponse<List<SubscriptionDefinition>>> GetSubscriptionsAsync(LorrivikProduct product, CancellationToken cancellationToken);

    [Post("/api/subscriptions/trial-eligible")]
    Task<IApiResponse<TrialEligibilityContract>> GetTrialEligibilityAsync([Body] TrialEligibilityRequest trialEligibilityRequest, CancellationToken cancellationToken);
}
