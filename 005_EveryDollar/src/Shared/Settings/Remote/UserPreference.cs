/*
 * Describes the two user preference flags stored remotely, each mapped to the same JSON name under
 * both Newtonsoft.Json and System.Text.Json.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.Settings.Remote;

public record UserPreference
{
    [JsonProperty("useFillScheduleInAmountRemaining")]
    [JsonPropertyName("useFillScheduleInAmountRemaining")]
    public bool SafeToSpend { get; init; }

    [JsonProperty("paycheckPlanningVisible")]
    [JsonPropertyName("paycheckPlanningVisible")]
    public bool PaycheckPlanning { get; init; }
}
