/*
 * Base answer sent when a prompt is submitted: the taking id plus an optional direction, which is
 * left out of the JSON when null.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public interface IPromptResponseContract
{
    string UnitTakingExternalId { get; }
}

public class PromptResponseContract : IPromptResponseContract
{
    [JsonProperty("unitTakingExternalId")]
    public string UnitTakingExternalId { get; init; } = string.Empty;

    [JsonProperty("direction", NullValueHandling = NullValueHandling.Ignore)]
    public string? Direction { get; init; }
}
