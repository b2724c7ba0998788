/*
 * Request body for updating a debt, limited to editable fields; unlike the response contract it
 * has no external id, amount paid, recommended payment or payoff date. Each property pins its own
 * camelCase JSON key, so the wire names don't depend on serializer naming settings.
 */
using Newtonsoft.Json;

namespace EveryDollar.Shared.DebtSnowball.ApiClient.Contracts
{
    public class UpdateDebtRequestContract
    {
        [JsonProperty("name")]
        public string? Name { get; init; }

        [JsonProperty("debtType")]
        public DebtTypeContract? DebtType { get; init; }

        [JsonProperty("initialBalance")]
        public decimal? InitialBalance { get; init; }

        [JsonProperty("currentBalance")]
        public decimal? CurrentBalance { get; init; }

        [JsonProperty("minimumPayment")]
        public decimal? MinimumPayment { get; init; }

        [JsonProperty("interestRate")]
        public decimal? InterestRate { get; init; }

        [JsonProperty("debtClosed")]
        public bool? DebtClosed { get; init; }

        [JsonProperty("sortOrder")]
        public int? SortOrder { get; init; }
    }
}
