/*
 * One unit within a module, with its display data, past takings, time estimate, start link and
 * completion flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class UnitContract
{
    [JsonProperty("id")]
    public string Id { get; set; } = string.Empty;

    [JsonProperty("title")]
    public string Title { get; set; } = string.Empty;

    [JsonProperty("moduleSlug")]
    public string ModuleSlug { get; set; } = string.Empty;

    [JsonProperty("slug")]
    public string Slug { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to an empty list, so takings can be enumerated without a null check when the key is
    /// absent.
    /// </summary>
    [JsonProperty("takings")]
    public List<TakingContract> Takings { get; set; } = new();

    [JsonProperty("description")]
    public string Description { get; set; } = string.Empty;

    [JsonProperty("timeEstimateSeconds")]
    public int TimeEstimateSeconds { get; set; }

    /// <summary>
    /// StartUri binds to the JSON key startUrl, not startUri.
    /// </summary>
    [JsonProperty("startUrl")]
    public string StartUri { get; set; } = string.Empty;

    [JsonProperty("imageUri")]
    public string ImageUri { get; set; } = string.Empty;

    [JsonProperty("isCompleted")]
    public bool IsCompleted { get; set; }
}
