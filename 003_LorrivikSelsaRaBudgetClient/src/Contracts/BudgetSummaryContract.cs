using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the summary of a budget.
/// </summary>
public record BudgetSummaryContract
{

    /// <summary>
    /// Gets or sets the sync state of a budget's debt snowball.
    /// </summary>
    [JsonProperty("debtSnowballSyncState")]
    public string? DebtSnowballSyncState { get; init; } = null;

    /// <summary>
    /// Gets or sets budgets in the budget summary.
    /// </summary>
    [JsonProperty("budgets")]
    public List<BudgetSummaryItemContract> Budgets { get; init; } =
        new List<BudgetSummaryItemContract>();

}
