using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the request for setting a budget item's target amount.
/// </summary>
public record BudgetItemTargetAmountRequestContract
{

    /// <summary>
    /// Gets or sets the targer amount.
    /// </summary>
    [JsonProperty("targetAmount")]
    public required decimal TargetAmount { get; init; }

}
