using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the request for patching a budget item.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public record BudgetItemPatchRequestContract
{

    /// <summary>
    /// Gets or sets the label of the budget item.
    /// </summary>
    [JsonProperty("label")]
    public string? Label { get; init; } = null;

    /// <summary>
    /// Gets or sets the amount budgeted for the budget item.
    /// </summary>
    [JsonProperty("amountBudgeted")]
    public decimal? AmountBudgeted { get; init; } = null;

    /// <summary>
    /// Gets or sets the favorite flag on the budget item.
    /// </summary>
    [JsonProperty("isFavorite")]
    public bool? IsFavorite { get; init; } = null;

    /// <summary>
    /// Gets or sets the additional note on the budget item.
    /// </summary>
    [JsonProperty("note")]
    public string? Note { get; init; } = null;

    /// <summary>
    /// Gets or sets the original staring balance for the budget item.
    /// </summary>
    [JsonProperty("originalStartingBalance")]
    public decimal? OriginalStartingBalance { get; init; } = null;

}
