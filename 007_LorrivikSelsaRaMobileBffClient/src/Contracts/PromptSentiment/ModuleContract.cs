/*
 * A learning module with its display text, images and units, plus start and finish times and
 * progress counts.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

/// <summary>
/// Mutable setters with non-null defaults mean a missing key leaves an empty string or an empty
/// Units list. An explicit JSON null still overwrites the default.
/// </summary>
public class ModuleContract
{
    [JsonProperty("id")]
    public string Id { get; set; } = string.Empty;

    [JsonProperty("title")]
    public string Title { get; set; } = string.Empty;

    [JsonProperty("slug")]
    public string Slug { get; set; } = string.Empty;

    [JsonProperty("description")]
    public string Description { get; set; } = string.Empty;

    [JsonProperty("previewDescription")]
    public string PreviewDescription { get; set; } = string.Empty;

    [JsonProperty("imageUri")]
    public string ImageUri { get; set; } = string.Empty;

    [JsonProperty("previewImageUri")]
    public string PreviewImageUri { get; set; } = string.Empty;

    [JsonProperty("background")]
    public string Background { get; set; } = string.Empty;

    [JsonProperty("units")]
    public List<UnitContract> Units { get; set; } = new();

    /// <summary>
    /// Both timestamps are nullable, so either can be absent.
    /// </summary>
    [JsonProperty("startedAt")]
    public DateTime? StartedAt { get; set; }

    [JsonProperty("finishedAt")]
    public DateTime? FinishedAt { get; set; }

    [JsonProperty("progress.current")]
    public int ProgressCurrent { get; set; }

    [JsonProperty("progress.total")]
    public int ProgressTotal { get; set; }
}
