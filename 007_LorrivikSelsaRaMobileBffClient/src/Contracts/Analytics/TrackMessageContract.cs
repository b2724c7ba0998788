/*
 * Body for SendTrackEventAsync: an event name plus free-form properties and context maps, under
 * the JSON keys event, properties and context.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Analytics;

public class TrackMessageContract
{
    [JsonProperty("event")]
    public string EventName { get; init; }

    [JsonProperty("properties")]
    public Dictionary<string, object> Properties { get; init; }

    [JsonProperty("context")]
    public Dictionary<string, object> Context { get; init; }
}
