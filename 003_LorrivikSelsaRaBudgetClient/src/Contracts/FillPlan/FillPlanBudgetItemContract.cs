using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;

/// <summary>
/// Type and PlannedAmount are not nullable, so a missing value reads as the enum default and zero.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class FillPlanBudgetItemContract
{
    /// <summary>
    /// The ID of the budget item.
    /// </summary>
    [JsonProperty("id")]
    public long? Id { get; init; }
    
    /// <summary>
    /// The type of the budget item.
    /// </summary>
    [JsonProperty("type")]
    public BudgetItemType Type { get; init; }
    
    /// <summary>
    /// The item's descriptive / common name.
    /// </summary>
    [JsonProperty("label")]
    public string? Label { get; init; }
    
    /// <summary>
    /// The planned amount assigned to this budget item.
    /// </summary>
    [JsonProperty("amountPlanned")]
    public decimal PlannedAmount { get; init; }
}
