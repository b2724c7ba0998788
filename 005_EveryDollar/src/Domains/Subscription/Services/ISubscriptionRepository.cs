/*
 * Checks trial eligibility for a product and subscription, given store purchase token and receipt
 * strings.
 */
namespace EveryDollar.Domains.Subscription.Services;

public interface ISubscriptionRepository
{
	Task<RepositoryResult<bool>> GetTrialEligibilityAsync(
		string productId,
		string subscriptionId,
		string googlePurchaseToken,
		string appleReceipt,
		CancellationToken cancellationToken);
}
