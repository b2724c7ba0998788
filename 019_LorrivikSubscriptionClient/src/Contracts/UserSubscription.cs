using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Lorrivik.Subscription.Client.Contracts
{
    /// <summary>
    /// A paid user subscription
    /// </summary>
    public class UserSubscription
    {
        /// <summary>
        /// Gets or sets the user subscription identifier.
        /// </summary>
        /// <value>
        /// The user subscription identifier.
        /// </value>
        [JsonProperty(PropertyName = "id", Required = Required.Always)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        [JsonProperty(PropertyName = "userId", Required = Required.Always)]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the subscription identifier.
        /// </summary>
        /// <value>
        /// The subscription identifier.
        /// </value>
        [JsonProperty(PropertyName = "subscriptionId", Required = Required.Always)]
        public string SubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets a future subscription identifier. This value means that the current
        /// subscription will change to this future subscription at the endDate.
        /// </summary>
        /// <value>
        /// The future subscription identifier.
        /// </value>
        [JsonProperty(PropertyName = "futureSubscriptionId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string FutureSubscriptionId { get; set; }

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
        /// This optional property contains a description of the user's subscription, such as
        /// Base All Access Subscription, or ER Yearly Print Subscription.
        /// </summary>
        /// <value>
        /// The name of the friendly.
        /// </value>
        [JsonProperty(PropertyName = "friendlyName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string FriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the purchase date.
        /// </summary>
        /// <value>
        /// The purchase date.
        /// </value>
        [JsonProperty(PropertyName = "purchaseDate", Required = Required.Always)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        [JsonProperty(PropertyName = "startDate", Required = Required.Always)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>
        /// The end date.
        /// </value>
        [JsonProperty(PropertyName = "endDate", Required = Required.Always)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [in trial].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [in trial]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "inTrial", Required = Required.Always)]
        public bool InTrial { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [automatic renew].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic renew]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty(PropertyName = "autoRenew", Required = Required.Always)]
        public bool AutoRenew { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [JsonProperty(PropertyName = "state", Required = Required.Always)]
        [JsonConverter(typeof(StringEnumConverter))]
        public UserSubscriptionState State{ get; set; }

        /// <summary>
        /// Gets or sets the metadata.
        /// Metadata is used to track how users were attained. This can include how they
        /// were acquired and their intent for joining, such as a Lorrivik Coach, Lead
        /// Partner, Financial Educator in School, Homeschool, or individual.
        /// For recurly, these keys are restricted for use by the service: lead_source,
        /// lead_partner, transaction_type, affiliate_id, subId.
        /// For existing data, please follow the key:value conventions already in place.
        /// </summary>
        /// <value>
        /// The metadata.
        /// </value>
        [JsonProperty(PropertyName = "metadata", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Dictionary<string, string> Metadata { get; set; }
    }
}
