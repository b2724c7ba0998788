/*
 * Holds the fields sent to create a budget item, with JSON keys fixed by the attributes.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    /// <summary>
    /// Only null Label or Note are dropped; the other four properties are always sent, as 0 or
    /// false when unset.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public record BudgetItemCreateRequestContract
    {
        [JsonProperty("type")]
        public BudgetItemType Type { get; init; }

        [JsonProperty("label")]
        public string Label { get; init; }

        [JsonProperty("note")]
        public string Note { get; init; }

        [JsonProperty("isFavorite")]
        public bool IsFavorite { get; init; }

        [JsonProperty("amountBudgeted")]
        public decimal AmountBudgeted { get; init; }

        [JsonProperty("budgetGroupId")]
        public long BudgetGroupId { get; init; }
    }
}
