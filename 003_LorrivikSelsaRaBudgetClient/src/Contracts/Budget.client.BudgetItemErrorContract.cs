/*
 * Holds a budget item error's reason, code and description, with the same fields and JSON names as
 * the creation error record.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    /// <summary>
    /// Null properties are left out when serializing.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public record BudgetItemErrorContract
    {
        [JsonProperty("reason")]
        public string Reason { get; init; }

        [JsonProperty("code")]
        public string Code { get; init; }

        [JsonProperty("description")]
        public string Description { get; init; }

    }
}
