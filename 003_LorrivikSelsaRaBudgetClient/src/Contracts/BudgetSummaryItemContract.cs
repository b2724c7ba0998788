using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the budget summary item.
/// </summary>
public record BudgetSummaryItemContract
{

    /// <summary>
    /// Gets or sets the budget ID.
    /// </summary>
    [JsonProperty("id")]
    public string? Id { get; init; } = null;

    /// <summary>
    /// Gets or sets the starting date of a budget.
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; init; } = DateTime.MinValue;

}
