/*
 * One prompt step in a unit: its id, kind, completion flag, display data, kind-specific video link
 * or questions, and unit metadata.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class PromptContract
{
    [JsonProperty("id")]
    public string Id { get; init; }

    [JsonProperty("type")]
    public PromptType? Type { get; init; }

    [JsonProperty("complete")]
    public bool? Complete { get; init; }

    [JsonProperty("data.title")]
    public string Title { get; init; }

    [JsonProperty("data.slug")]
    public string Slug { get; init; }

    [JsonProperty("data.imageUri")]
    public string ImageUri { get; init; }

    [JsonProperty("data.background")]
    public string Background { get; init; }

    [JsonProperty("data.body")]
    public string Body { get; init; }

    [JsonProperty("data.streamingUri")]
    public string VideoUri { get; init; } // Only valid for PromptType.Video prompts

    [JsonProperty("questions")]
    public List<QuestionContract> Questions { get; init; } // Only valid for PromptType.Question

    /// <summary>
    /// This defaults to an empty MetadataContract, so a prompt without a metadata key never has
    /// null Metadata, though an explicit null still replaces it.
    /// </summary>
    [JsonProperty("metadata")]
    public MetadataContract Metadata { get; init; } = new ();
}
