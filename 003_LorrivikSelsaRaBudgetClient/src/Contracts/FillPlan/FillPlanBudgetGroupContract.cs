using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;

/// <summary>
/// Ignoring null items means a group with no id or label serialises without those keys.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class FillPlanBudgetGroupContract
{
    /// <summary>
    /// The ID of the group.
    /// </summary>
    [JsonProperty("id")]
    public long? Id { get; init; }
    
    /// <summary>
    /// The group's descriptive / common name.
    /// </summary>
    [JsonProperty("label")]
    public string? Label { get; init; }
    
    /// <summary>
    /// A nested / embedded budget item with its details.
    /// </summary>
    [JsonProperty("item")]
    public FillPlanBudgetItemContract? Item { get; init; }
}
