using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Lorrivik.Subscription.Client.Contracts
{
    /// <summary>
    /// Returns all active subscriptions for a given paid product
    /// </summary>
    public class SubscriptionDefinition
    {
        /// <summary>
        /// Gets or sets the subscription identifier.
        /// </summary>
        /// <value>
        /// The subscription identifier.
        /// </value>
        [JsonProperty(PropertyName = "subscriptionId", Required = Required.Always)]
        public string SubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets the name of the subscription.
        /// </summary>
        /// <value>
        /// The name of the subscription.
        /// </value>
        [JsonProperty(PropertyName = "subscriptionName", Required = Required.Always)]
        public string SubscriptionName { get; set; }

        /// <summary>
        /// Gets or sets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        [JsonProperty(PropertyName = "productId", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Product ProductId { get; set; }

        /// <summary>
        /// Gets or sets the duration months.
        /// </summary>
        /// <value>
        /// The duration months.
        /// </value>
        [JsonProperty(PropertyName = "durationMonths", Required = Required.Always)]
        public int DurationMonths { get; set; }

        /// <summary>
        /// Gets or sets the duration days.
        /// </summary>
        /// <value>
        /// The duration days.
        /// </value>
        [JsonProperty(PropertyName = "trialDurationDays", Required = Required.Always)]
        public int TrialDurationDays { get; set; }

        /// <summary>
        /// Gets or sets the provider.
        /// </summary>
        /// <value>
        /// The provider.
        /// </value>
        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Provider Provider { get; set; }

        /// <summary>
        /// Gets or sets the provider subscription identifier.
        /// </summary>
        /// <value>
        /// The provider subscription identifier.
        /// </value>
        [JsonProperty(PropertyName = "providerId", Required = Required.Always)]
        public string ProviderSubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        [JsonProperty(PropertyName = "status", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public SubscriptionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow automatic renew].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow automatic renew]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "allowAutoRenew", Required = Required.Always)]
        public bool AllowAutoRenew { get; set; }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>
        /// The children.
        /// </value>
        [JsonProperty(PropertyName = "children", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IEnumerable<SubscriptionDefinition> Children { get; set; }
    }
}
