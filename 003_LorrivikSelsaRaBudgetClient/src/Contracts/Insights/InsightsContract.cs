using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;

/// <summary>
/// Totals come straight from the service; nothing here recomputes them from Budgets, which may be
/// empty while the totals are nonzero.
/// </summary>
public record InsightsContract
{
    /// <summary>
    /// Gets the total income
    /// </summary>
    [JsonProperty("totalIncome")]
    public decimal TotalIncome { get; init; }

    /// <summary>
    /// Gets the total expenses
    /// </summary>
    [JsonProperty("totalExpenses")]
    public decimal TotalExpenses { get; init; }

    /// <summary>
    /// Collection of budgets matching the requested month/year range
    /// </summary>
    [JsonProperty("budgets")]
    public List<InsightsBudgetContract> Budgets { get; init; } = new();
}
