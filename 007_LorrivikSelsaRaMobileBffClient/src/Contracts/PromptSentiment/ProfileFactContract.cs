/*
 * A named profile value; Value is object because the JSON value may be of any type.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class ProfileFactContract
{
    [JsonProperty("name")]
    public string Name { get; init; }

    [JsonProperty("value")]
    public object Value { get; init; }
}
