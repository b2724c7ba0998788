/*
 * Describes the JSON shape of a snowball as the service sends it, with snake_case keys and
 * embedded debts and payoff summaries. It is read inside the client and converted to
 * Contracts.Snowball, with payoff dates joined to debts by external id.
 */
using Elsavan.FinancialWellness.DebtSnowball.Client.Contracts;
using Newtonsoft.Json;
using System;

namespace Elsavan.FinancialWellness.DebtSnowball.Client.RemoteContracts
{
    internal class RemoteSnowball
    {
        /// <summary>
        /// DefaultValueHandling.Ignore on each property leaves null or zero values out when the
        /// type is serialized; absent keys simply keep the property default when read.
        /// </summary>
        [JsonProperty("_embedded", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public EmbeddedDebt Embedded { get; set; }

        [JsonProperty("snowball_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("user_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UserId { get; set; }

        [JsonProperty("debt_payoff_parameters", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PayoffParameters DebtPayoff { get; set; }

        [JsonProperty("created_at", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("updated_at", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? UpdatedDate { get; set; }

        [JsonProperty("last_activity_at", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? LastActivityDate { get; set; }

        internal class EmbeddedDebt
        {
            /// <summary>
            /// Debts are read directly into the public contract type, so its own JSON mapping
            /// decides how each debt is parsed.
            /// </summary>
            [JsonProperty("debt", DefaultValueHandling = DefaultValueHandling.Ignore)]
            public Contracts.Debt[] Debts { get; set; }

            /// <summary>
            /// Summaries point to their debt only through the nested external id, which
            /// ParseSnowballDebtsAsync matches against each debt's Id.
            /// </summary>
            [JsonProperty("debt-payoff-summary", DefaultValueHandling = DefaultValueHandling.Ignore)]
            public DebtPayoffSummary[] DebtPayoffSummaries { get; set; }

            internal class DebtPayoffSummary
            {
                [JsonProperty("payoff_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
                public DateTime? PayoffDate { get; set; }

                [JsonProperty("debt", DefaultValueHandling = DefaultValueHandling.Ignore)]
                public SummaryDebt Debt { get; set; }

                internal class SummaryDebt
                {
                    [JsonProperty("debt_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
                    public string ExternalId { get; set; }
                }
            }
        }

        internal class PayoffParameters
        {
            /// <summary>
            /// A non-nullable decimal, so a missing budget reads as zero.
            /// </summary>
            [JsonProperty("debt_payoff_budget", DefaultValueHandling = DefaultValueHandling.Ignore)]
            public decimal PayoffBudget { get; set; }
        }
    }
}
