using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lorrivik.Subscription.Client.Contracts
{
    /// <summary>
    /// Model class for create user subscription request
    /// </summary>
    public class CreateUserSubscriptionRequest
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
        /// Gets or sets the metadata.
        /// </summary>
        /// <value>
        /// The metadata.
        /// </value>
        [JsonProperty(PropertyName = "metadata", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Dictionary<string, string> Metadata { get; set; }

        /// <summary>
        /// Gets or sets the receipt.
        /// </summary>
        /// <value>
        /// The receipt.
        /// </value>
        [JsonProperty(PropertyName = "receipt", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Receipt { get; set; }

        /// <summary>
        /// Gets or sets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        [JsonProperty(PropertyName = "productId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets the purchase token.
        /// </summary>
        /// <value>
        /// The purchase token.
        /// </value>
        [JsonProperty(PropertyName = "purchaseToken", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PurchaseToken { get; set; }

        /// <summary>
        /// Gets or sets the name of the package.
        /// </summary>
        /// <value>
        /// The name of the package.
        /// </value>
        [JsonProperty(PropertyName = "packageName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PackageName { get; set; }

        /// <summary>
        /// Gets or sets the voucher code.
        /// </summary>
        /// <value>
        /// The voucher code.
        /// </value>
        [JsonProperty(PropertyName = "voucherCode", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string VoucherCode { get; set; }


        /// <summary>
        /// Gets or sets the license identifier. This should not include the payment provider prefix.
        /// </summary>
        /// <value>
        /// The license identifier.
        /// </value>
        [JsonProperty(PropertyName = "licenseId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string LicenseId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// The customer identifier.
        /// </value>
        [JsonProperty(PropertyName = "customerId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the payment method identifier.
        /// </summary>
        /// <value>
        /// The payment method identifier.
        /// </value>
        [JsonProperty(PropertyName = "paymentMethodId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PaymentMethodId { get; set; }

        /// <summary>
        /// Gets or sets the coupon code.
        /// </summary>
        /// <value>
        /// The coupon code.
        /// </value>
        [JsonProperty(PropertyName = "couponCode", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CouponCode { get; set; }
    }
}
