/*
 * Exposes guidance state as IsGuidanceActive and a GuidanceStep, with async advance, back and
 * close calls and a synchronous ActivateGuidance. Only CloseGuidanceAsync takes no cancellation
 * token.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

public interface IPaycheckPlanningGuidanceModel : INotifyPropertyChanged
{
	bool IsGuidanceActive { get; }
	GuidanceStep CurrentStep { get; }

	Task AdvanceStepAsync(CancellationToken cancellationToken);
	Task BackStepAsync(CancellationToken cancellationToken);
	Task CloseGuidanceAsync();
	void ActivateGuidance();
}
