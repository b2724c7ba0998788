/*
 * Carries a trial-eligibility flag; a missing "eligible" key deserializes as false.
 */
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.InAppPurchase.Models;
public record TrialEligibilityContract
{
    [JsonPropertyName("eligible")]
    public bool Eligible { get; init; }
}
