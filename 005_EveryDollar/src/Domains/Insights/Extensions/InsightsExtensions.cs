/*
 * Maps the budget service's insights contract into the domain's per-budget models. Each budget's
 * income items and expense groups become domain lists, with missing labels replaced by an empty
 * string and missing totals by zero. An empty list comes back when there are no budgets, or when
 * the overall income and expenses are both zero.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;
using InsightsItem = EveryDollar.Domains.Insights.Models.InsightsItem;
using InsightsGroup = EveryDollar.Domains.Insights.Models.InsightsGroup;
using InsightsBudget = EveryDollar.Domains.Insights.Models.InsightsBudget;

namespace EveryDollar.Domains.Insights.Extensions;

public static class InsightsExtensions
{
    /// <summary>
    /// Converts insights contract to insights by budget list.
    /// </summary>
    /// <returns>The <see cref="List{InsightsBudget}"/> object containing insights by budget list.</returns>
    public static List<InsightsBudget> ToInsightsByBudget(this InsightsContract insightsContract)
    {
        if (insightsContract.Budgets.Count == 0)
        {
            return new List<InsightsBudget>();
        }
        
        // Budgets may still be present here, but all of them are dropped when overall income and
        // expenses are both exactly zero.
        if (insightsContract is { TotalIncome: 0m, TotalExpenses: 0m })
        {
            return new List<InsightsBudget>();
        }

        // Budgets keep the contract's order, and each group's items reuse the same item mapping.
        return insightsContract.Budgets.Select(b => new InsightsBudget(
                b.Date,
                b.TotalIncome,
                b.TotalSpent,
                b.IncomeItems.ToInsightsItems(),
                b.ExpenseGroups.ToInsightsGroup()))
            .ToList();
    }

    private static List<InsightsItem> ToInsightsItems(this List<InsightsItemContract> insightsItemContracts)
    {
        return insightsItemContracts.Select(i => new InsightsItem(
                i.Label ?? string.Empty,
                i.Total ?? 0)).ToList();
    }
    
    private static List<InsightsGroup> ToInsightsGroup(this List<InsightsGroupContract> insightsGroupContracts)
    {
        return insightsGroupContracts.Select(i => new InsightsGroup(
                i.Label ?? string.Empty,
                i.Total ?? 0,
                i.Items.ToInsightsItems())).ToList();
    }
}
