using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// One allocation of an amount to a budget item, as exchanged with the budget service.
/// </summary>
public record AllocationContract
{
    /// <summary>
    /// Gets or initializes the identifier of the budget item associated with this allocation.
    /// </summary>
    [JsonProperty("budgetItemId")]
    public long BudgetItemId { get; init; }

    /// <summary>
    /// Gets or initializes the allocated amount.
    /// </summary>
    [JsonProperty("amount")]
    public decimal Amount { get; init; }

    /// <summary>
    /// Gets or initializes the date on which the allocation occurred.
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; init; }

    /// <summary>
    /// Gets or initializes the merchant associated with the allocation. This field is optional and may be null.
    /// </summary>
    [JsonProperty("merchant", NullValueHandling = NullValueHandling.Ignore)]
    public string? Merchant { get; init; }

    /// <summary>
    /// Gets or initializes the label associated with the allocation. This field is optional and may be null.
    /// </summary>
    [JsonProperty("label", NullValueHandling = NullValueHandling.Ignore)]
    public string? Label { get; init; }

    /// <summary>
    /// Gets or initializes the identifier of the budget associated with this allocation.
    /// </summary>
    [JsonProperty("budgetId")]
    public string BudgetId { get; init; }

    /// <summary>
    /// Gets or initializes the unique identifier of the allocation.
    /// </summary>
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public long? Id { get; init; }


    /// <summary>
    /// Gets or initializes the identifier of the transaction associated with this allocation.
    /// </summary>
    [JsonProperty("transactionId")]
    public string TransactionId { get; init; }
}
