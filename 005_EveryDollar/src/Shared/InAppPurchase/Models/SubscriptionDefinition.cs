/*
 * Describes a subscription's JSON shape: provider and internal IDs, length in months, trial days
 * and auto-renew. Deserialization throws if any of the five keys is absent.
 */
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.InAppPurchase.Models;

public record SubscriptionDefinition
{
    [JsonPropertyName("providerId")]
    [JsonRequired]
    public required string ProviderSubscriptionId { get; init; }
    
    [JsonPropertyName("durationMonths")]
    [JsonRequired]
    public required int DurationMonths { get; init; }
    
    [JsonPropertyName("subscriptionId")]
    [JsonRequired]
    public required string SubscriptionId { get; init; }
    
    /// <summary>
    /// The JSON key is required, but C# initializers may omit this property, leaving it 0.
    /// </summary>
    [JsonPropertyName("trialDurationDays")]
    [JsonRequired]
    public int TrialDurationDays { get; init; }
    
    [JsonPropertyName("allowAutoRenew")]
    [JsonRequired]
    public bool AllowAutoRenew { get; init; }
}
