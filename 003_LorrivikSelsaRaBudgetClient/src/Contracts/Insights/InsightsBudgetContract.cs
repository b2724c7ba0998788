using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;

/// <summary>
/// Represents the data about an EveryDollar budget
/// </summary>
public record InsightsBudgetContract
{
    /// <summary>
    /// The id of the budget
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; init; }

    /// <summary>
    /// The budget month/year combination
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; init; }

    /// <summary>
    /// Collection of income item data
    /// </summary>
    [JsonProperty("incomeItems")]
    public List<InsightsItemContract> IncomeItems { get; init; } = new();

    /// <summary>
    /// Collection of expense group data
    /// </summary>
    [JsonProperty("expenseGroups")]
    public List<InsightsGroupContract> ExpenseGroups { get; init; } = new();

    /// <summary>
    /// Gets the total amount of income that the budget has
    /// </summary>
    [JsonProperty("totalIncome")]
    public decimal TotalIncome { get; init; }

    /// <summary>
    /// Gets the total amount Spent for the budget
    /// </summary>
    [JsonProperty("totalSpent")]
    public decimal TotalSpent { get; init; }
}
