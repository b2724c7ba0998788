using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Lorrivik.Subscription.Client.Contracts
{
    /// <summary>
    /// A class that contains Purchase Eligibility data.
    /// </summary>
    public class PurchaseEligibility
    {
        /// <summary>
        /// Gets or sets the eligible for purchase.
        /// </summary>
        /// <value>
        /// The eligible for purchase.
        /// </value>
        [JsonProperty(PropertyName = "eligibleForPurchase", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public PurchaseEligibilityStatus EligibleForPurchase { get; set; }

        /// <summary>
        /// Gets or sets a value indicating is the customer eligible for a trial.
        /// </summary>
        /// <value>
        /// <c>true</c>If eligible; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "eligibleForTrial", Required = Required.Always)]
        public bool EligibleForTrial { get; set; }

        /// <summary>
        /// Gets or sets the existing subscription.
        /// </summary>
        /// <value>
        /// The existing subscription.
        /// </value>
        [JsonProperty(PropertyName = "existingSubscription", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public UserSubscription ExistingSubscription { get; set; }
    }
}
