using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elsavan.FinancialWellness.DebtSnowball.Client.Contracts
{
    /// <summary>
    ///     Defines the individual debt within a snowball
    /// </summary>
    public class Debt  
    {
        /// <summary>
        ///     Gets or sets the identifier of the debt
        /// </summary>
        [JsonProperty("debt_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        ///     Gets or sets the identifier of the debt's associated snowball
        /// </summary>
        [JsonProperty("snowball_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SnowballId { get; set; }

        /// <summary>
        ///     Gets or sets name of the debt
        /// </summary>
        [JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets type of the debt
        /// </summary>
        [JsonProperty("debt_type_external_id")]
        public DebtType DebtType { get; set; }

        /// <summary>
        ///     Gets or sets initial balance of the debt
        /// </summary>
        [JsonProperty("initial_balance", DefaultValueHandling = DefaultValueHandling.Include)]
        public decimal InitialBalance { get; set; }

        /// <summary>
        ///     Gets or sets whether the balance of the debt is outdated
        /// </summary>
        [JsonProperty("outdated_balance", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool OutdatedBalance { get; set; }

        /// <summary>
        ///     Gets or sets the present balance of the debt
        /// </summary>
        [JsonProperty("balance", DefaultValueHandling = DefaultValueHandling.Include)]
        public decimal Balance { get; set; }

        /// <summary>
        ///     Gets or sets the minimum payment for the debt
        /// </summary>
        [JsonProperty("minimum_payment", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal MinimumPayment { get; set; }

        /// <summary>
        ///     Gets or sets the recommended payment for the debt
        /// </summary>
        [JsonProperty("recommended_payment", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal RecommendedPayment { get; set; }

        /// <summary>
        ///     Gets or sets the interest rate of the debt
        /// </summary>
        [JsonProperty("interest_rate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal InterestRate { get; set; }

        /// <summary>
        ///     Gets or sets whether the debt has been closed
        /// </summary>
        [JsonProperty("debt_closed", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool DebtClosed { get; set; }

        /// <summary>
        ///     Gets or sets the 0-based index of the order of the debt within its snowball
        /// </summary>
        [JsonProperty("sort_order", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int SortOrder { get; set; }

        /// <summary>
        ///     Gets or sets the start date of the debt
        /// </summary>
        [JsonProperty("debt_start_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        ///     Gets or sets the date the debt was created
        /// </summary>
        [JsonProperty("created_at", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        ///     Gets or sets the date the debt was last updated
        /// </summary>
        [JsonProperty("updated_at", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        ///     Gets or sets the estimated payoff date of the debt
        /// </summary>
        [JsonProperty("payoff_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? PayoffDate { get; set; }
    }
}
