using System.Text.Json.Serialization;

namespace EveryDollar.Shared.InAppPurchase.Models;

/// <summary>
/// Immutable request body; optional fields set to null are left out of the JSON, so the server sees
/// them as absent rather than null, e.g. only subscriptionId is sent when nothing else is set.
/// </summary>
public record CreateSubscriptionRequest
{
    /// <summary>
    /// Deserializing JSON that lacks subscriptionId throws a JsonException, while the required
    /// modifier forces callers to set it when constructing.
    /// </summary>
    [JsonPropertyName("subscriptionId")]
    [JsonRequired]
    public required string SubscriptionId { get; init; }


    /// <summary>
    /// Receipt used for the billing client.
    /// </summary>
    [JsonPropertyName("receipt")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? Receipt { get; init; }


    /// <summary>
    /// ID of the product purchased.
    /// </summary>
    [JsonPropertyName("productId")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? ProductId { get; init; }


    /// <summary>
    /// Purchase token that identifies the purchase.
    /// </summary>
    [JsonPropertyName("purchaseToken")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? PurchaseToken { get; init; }


    /// <summary>
    /// The package name of this App
    /// </summary>
    [JsonPropertyName("packageName")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? PackageName { get; init; }
}
