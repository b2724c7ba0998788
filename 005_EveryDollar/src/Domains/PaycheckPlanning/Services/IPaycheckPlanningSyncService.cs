/*
 * Shares paycheck planning state through change notification: the fill plans, the safe-to-spend
 * flag with its async setter, and the lowest available amount. It also stores guidance progress,
 * reading the step and the seen flag synchronously and writing both asynchronously.
 */
using System.ComponentModel;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public interface IPaycheckPlanningSyncService : INotifyPropertyChanged
{
	IReadOnlyList<FillPlanModel> FillPlans { get; }
	bool IsSafeToSpendEnabled { get; }
	decimal LowestAvailableInPaycheckPlan { get; }

	DateTime GetSelectedBudgetMonth();

	Task SetSafeToSpendEnabledAsync(bool value, CancellationToken cancellationToken);

	void RefreshMaximumAvailable();

	GuidanceStep LoadGuidanceStepFromStore();
	Task WriteCurrentStepToStoreAsync(GuidanceStep step);
	Task WriteHasSeenPaycheckPlanningGuidanceToStoreAsync();
	bool LoadHasSeenPaycheckPlanningGuideFromStore();
}
