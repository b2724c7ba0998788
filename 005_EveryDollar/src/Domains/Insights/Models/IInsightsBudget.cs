/*
 * Describes one budget's insights: its date, income and spending totals, income items and expense
 * groups.
 */
namespace EveryDollar.Domains.Insights.Models;

public interface IInsightsBudget
{
    DateTime Date { get; }
    decimal TotalIncome { get; }
    decimal TotalSpent { get; }
    IReadOnlyList<IInsightsItem> IncomeItems { get; }
    IReadOnlyList<IInsightsGroup> ExpenseGroups { get; }
}
