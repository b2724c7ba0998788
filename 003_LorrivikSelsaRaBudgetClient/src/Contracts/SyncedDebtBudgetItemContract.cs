/*
 * Maps one debt budget item to and from JSON for the synced budget items endpoint; the class-level
 * setting leaves out null-valued properties when writing, so unset strings and nullable amounts
 * are omitted rather than sent as null.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// Represents the data for a debt budget item in the Synced Budget Items endpoint.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public record SyncedDebtBudgetItemContract
{
    [JsonProperty("label")]
    public string Label { get; init; }

    [JsonProperty("debtTypeExternalId")]
    public DebtType DebtType { get; init; }

    [JsonProperty("isFavorite")]
    public bool IsFavorite { get; init; }

    [JsonProperty("note")]
    public string Note { get; init; }

    /// <summary>
    /// Stored as PlannedAmount but written under the key amountBudgeted.
    /// </summary>
    [JsonProperty("amountBudgeted")]
    public decimal PlannedAmount { get; init; }

    [JsonProperty("balance")]
    public decimal Balance { get; init; }

    /// <summary>
    /// Nullable, so an unknown starting balance is omitted instead of being sent as zero, unlike
    /// Balance.
    /// </summary>
    [JsonProperty("initialBalance")]
    public decimal? StartingBalance { get; init; }

    [JsonProperty("minimumPayment")]
    public decimal MinimumPayment { get; init; }
    
    /// <summary>
    /// Nullable for the same reason; MinimumPayment is not, so it is always written, as 0 when
    /// unset.
    /// </summary>
    [JsonProperty("interestRate")]
    public decimal? InterestRate { get; init; }

    [JsonProperty("budgetGroupId")]
    public long BudgetGroupId { get; init; }
}
