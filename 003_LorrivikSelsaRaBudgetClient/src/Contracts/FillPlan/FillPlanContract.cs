/*
 * Holds a budget fill plan read from JSON: a date, planned, available and buffer amounts, optional
 * fill rate and schedule IDs, the budget ID, a validity flag and a nested group with its item.
 */
using System;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;

[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class FillPlanContract
{
    [JsonProperty("date")]
    public DateTime Date { get; init; }
    [JsonProperty("amount")]
    public decimal Amount { get; init; }
    [JsonProperty("amountAvailable")]
    public decimal Available { get; init; }
    [JsonProperty("bufferAmount")]
    public decimal BufferAmount { get; init; }
    /// <summary>
    /// FillRateId and FillScheduleId have public setters, unlike the init-only members, so they can
    /// be assigned after deserialization.
    /// </summary>
    [JsonProperty("fillRateId")]
    public string? FillRateId { get; set; }
    [JsonProperty("fillScheduleId")]
    public string? FillScheduleId { get; set; }
    /// <summary>
    /// Maps the JSON key "budgetId". The default! initializer leaves it null when the key is
    /// absent.
    /// </summary>
    [JsonProperty("budgetId")]
    public string BudgetUuid { get; init; } = default!;
    [JsonProperty("valid")]
    public bool Valid { get; init; }
    
    [JsonProperty("group")]
    public FillPlanBudgetGroupContract? Group { get; init; }
}
