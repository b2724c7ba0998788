/*
 * Record for one insights entry: a label and an optional total, both null when missing.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;

public record InsightsItemContract
{
    [JsonProperty("label")]
    public string? Label { get; init; }
    [JsonProperty("total")]
    public decimal? Total { get; init; }
}
