using System;
using Newtonsoft.Json;

namespace Elsavan.FinancialWellness.DebtSnowball.Client.Contracts
{
    /// <summary>
    ///     Defines a snowball
    /// </summary>
    public class Snowball
    {
        /// <summary>
        ///     Gets or sets the snowball identifier
        /// </summary>
        [JsonProperty("snowball_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        ///     Gets or sets the user identifier
        /// </summary>
        [JsonProperty("user_external_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UserId { get; set; }

        /// <summary>
        ///     Gets or sets the debt payoff parameters
        /// </summary>
        [JsonProperty("debt_payoff_parameters", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PayoffParameters DebtPayoff { get; set; }

        /// <summary>
        ///     Gets or sets the date the snowball was created
        /// </summary>
        [JsonProperty("created_at", DefaultValueHandling = DefaultValueHandling.Ignore)] 
        public DateTime? CreateDate { get; set; }

        /// <summary>
        ///     Gets or sets the date the snowball was last updated
        /// </summary>
        [JsonProperty("updated_at", DefaultValueHandling = DefaultValueHandling.Ignore)] 
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        ///     Gets or sets the date of the last activity on the snowball
        /// </summary>
        [JsonProperty("last_activity_at", DefaultValueHandling = DefaultValueHandling.Ignore)] 
        public DateTime? LastActivityDate { get; set; }

        /// <summary>
        ///     Gets or sets the collection of debts
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Debt[] Debts { get; set; }

        /// <summary>
        ///     Defines debt payoff parameters for a snowball
        /// </summary>
        public class PayoffParameters
        {
            /// <summary>
            ///     Gets or sets the debt payoff budget
            /// </summary>
            [JsonProperty("debt_payoff_budget", DefaultValueHandling = DefaultValueHandling.Ignore)]
            public decimal PayoffBudget { get; set; }
        }
    }
}
