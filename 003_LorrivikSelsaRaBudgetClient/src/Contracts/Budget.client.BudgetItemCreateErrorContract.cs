/*
 * Holds the reason, code and description of a budget item creation error as JSON strings.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    /// <summary>
    /// When serializing, properties that are null are left out of the JSON.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public record BudgetItemCreateErrorContract
    {
        [JsonProperty("reason")]
        public string Reason { get; init; }

        [JsonProperty("code")]
        public string Code { get; init; }

        [JsonProperty("description")]
        public string Description { get; init; }
    }
}
