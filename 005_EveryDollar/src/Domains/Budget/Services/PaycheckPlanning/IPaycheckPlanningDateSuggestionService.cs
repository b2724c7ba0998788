/*
 * Suggests a schedule string for a budget item, looked up by the item's label.
 */
namespace EveryDollar.Domains.Budget.Services.PaycheckPlanning;

public interface IPaycheckPlanningDateSuggestionService
{
    Task<string> GetSuggestedScheduleForBudgetItemAsync(string budgetItemLabel);
}
