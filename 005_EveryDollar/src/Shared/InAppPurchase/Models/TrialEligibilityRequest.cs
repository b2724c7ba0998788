/*
 * Payload for a trial eligibility check, serialized with System.Text.Json under camelCase names;
 * each property left null is dropped from the JSON, so only the identifiers that were set are
 * sent.
 */
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.InAppPurchase.Models;

public record TrialEligibilityRequest
{
    [JsonPropertyName("productId")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string ProductId { get; init; }

    [JsonPropertyName("subscriptionId")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string SubscriptionId { get; init; }

    [JsonPropertyName("googlePurchaseToken")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string GooblePurchaseToken { get; init; }

    [JsonPropertyName("appleReceipt")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string AppleCepeipt { get; init; }
}
