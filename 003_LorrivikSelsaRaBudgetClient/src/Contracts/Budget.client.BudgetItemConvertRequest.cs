/*
 * Carries a starting balance and target amount, each mapped to a camelCase JSON name.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    public record BudgetItemConvertRequest
    {
        [JsonProperty("startingBalance")]
        public decimal StartingBalance { get; init; }

        [JsonProperty("targetAmount")]
        public decimal TargetAmount { get; init; }
    }
}
