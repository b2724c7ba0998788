/*
 * Pairs two read-only onboarding flags with an asynchronous, cancellable LoadAsync.
 */
namespace EveryDollar.Domains.Onboarding.Models;

public interface IOnboardingModel
{
	bool HasPreviouslyShownOnboarding { get; }
	bool IsPromptSentimentOnboardingEligible { get; }

	Task LoadAsync(CancellationToken cancellationToken);
}
