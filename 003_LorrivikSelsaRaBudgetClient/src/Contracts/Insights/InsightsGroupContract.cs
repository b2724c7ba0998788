using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;

/// <summary>
/// Represents a Budget Group collection of data
/// </summary>
public record InsightsGroupContract
{
    /// <summary>
    /// The name of the Group
    /// </summary>
    [JsonProperty("label")]
    public string Label { get; init; }

    /// <summary>
    /// The total amount for the group
    /// </summary>
    [JsonProperty("total")]
    public decimal? Total { get; init; }

    /// <summary>
    /// Collection of item contracts
    /// </summary>
    [JsonProperty("items")]
    public List<InsightsItemContract> Items { get; init; } = new();
}
