/*
 * Builds short text describing when a budget item was funded in the previous budget, to suggest a
 * schedule for the selected budget. It finds the item by label, ignoring case, in the budget
 * returned by the selected budget's previous-budget provider, and loads that budget first if
 * needed. It then phrases the item's allocation dates mapped into the current month. A missing
 * budget list, previous budget, matching item or allocations yields an empty string.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.Text;

namespace EveryDollar.Domains.Budget.Services.PaycheckPlanning;

/// <inheritdoc />
public class PaycheckPlanningDateSuggestionService : IPaycheckPlanningDateSuggestionService
{
    private IBudgetsModel budgetsModel;

    public PaycheckPlanningDateSuggestionService(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;
    }

    /// <inheritdoc />
    public async Task<string> GetSuggestedScheduleForBudgetItemAsync(string budgetItemLabel)
    {
        if (budgetsModel.Budgets.Count == 0)
        {
            return string.Empty;
        }

        var currentBudget = budgetsModel.SelectedBudget;

        var previousBudget = currentBudget.PreviousBudgetProvider?.Invoke();

        if (previousBudget == null)
        {
            return string.Empty;
        }

        if (!previousBudget.IsLoaded)
        {
            await previousBudget.LoadAsync(CancellationToken.None);
        }

        var previousBudgetItem = previousBudget.BudgetItems
            .OfType<IBudgetItemModel>()
            .FirstOrDefault(i => string.Equals(i.Label, budgetItemLabel, StringComparison.OrdinalIgnoreCase));

        if (previousBudgetItem == null)
        {
            return string.Empty;
        }

        var allocations = previousBudgetItem.Allocations.ToList();

        if (allocations.Count == 0)
        {
            return string.Empty;
        }

        if (allocations.Count == 1)
        {
            // A single allocation is moved into the current budget's month and shown as its
            // day-of-month abbreviation after "the".
            return $"the {Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(allocations[0].Date, currentBudget.Month))}";
        }

        // Sorting by date keeps the days listed below in calendar order.
        allocations.Sort((a, b) => a.Date.CompareTo(b.Date));

        var daysOfWeek = new Dictionary<DayOfWeek, int>();
        foreach (var allocation in allocations)
        {
            var day = allocation.Date.DayOfWeek;
            if (daysOfWeek.ContainsKey(day)) daysOfWeek[day]++;
            else daysOfWeek.Add(day, 1);
        }

        // Picks the weekday with the most allocations. On a tie the entry met later wins, because
        // only a strictly larger count keeps the earlier one.
        var (key, value) = daysOfWeek.Aggregate((x, y) => x.Value > y.Value ? x : y);
        // A weekday used twice or more decides the result alone, so allocations on two Fridays
        // give "every Friday" whatever the other dates are.
        if (value > 1)
        {
            return $"every {key}";
        }

        if (allocations.Count == 2)
        {
            return string.Join(" and ", allocations.Select(a => Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(a.Date, currentBudget.Month))));
        }

        // Three or more dates become a comma list with "and" before the last. For example, A, B, C
        // builds "A", then "A, B", then "A, B, and C".
        var sb = new StringBuilder($"{Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(allocations[0].Date, currentBudget.Month))}");

        for (var i = 1; i < allocations.Count; i++)
        {
            sb.Append(',');
            if (i == allocations.Count - 1)
            {
                sb.Append(" and");
            }

            sb.Append($" {Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(allocations[i].Date, currentBudget.Month))}");
        }

        return sb.ToString();
    }
}
