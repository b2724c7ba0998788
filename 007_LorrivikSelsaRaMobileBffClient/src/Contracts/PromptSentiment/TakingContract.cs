/*
 * One attempt at a unit, identified by ExternalId, with a start time and a finish time that may be
 * null.
 */
using Newtonsoft.Json;
using System;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class TakingContract
{
    [JsonProperty("externalId")]
    public string ExternalId { get; set; } = string.Empty;

    [JsonProperty("startedAt")]
    public DateTime StartedAt { get; set; }

    [JsonProperty("finishedAt")]
    public DateTime? FinishedAt { get; set; }
}
