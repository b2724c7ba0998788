/*
 * Suggests a schedule string, or null, for a budget item label.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Services;

public interface IPaycheckPlanningDateSuggestionService
{
	Task<string?> GetSuggestedScheduleForBudgetItem(string budgetItemLabel, string? currendBudgetId);
}
