/*
 * Unit context attached to a prompt: the taking and unit it belongs to, a time estimate and
 * progress counts.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class MetadataContract
{
    [JsonProperty("unitTakingExternalId")]
    public string UnitTakingExternalId { get; init; }

    [JsonProperty("unitSlug")]
    public string UnitSlug { get; init; }

    [JsonProperty("unitTitle")]
    public string UnitTitle { get; init; }

    [JsonProperty("unitDescription")]
    public string UnitDescription { get; init; }

    [JsonProperty("unitTimeEstimateSeconds")]
    public int UnitTimeEstimateSeconds { get; init; }

    /// <summary>
    /// Newtonsoft.Json alone matches a dotted key such as unitProgress.current only as a literal
    /// name. Responses read through ToResultAsync also pass JsonPathConverter.
    /// </summary>
    [JsonProperty("unitProgress.current")]
    public int UnitCurrentProgress { get; init; }
    
    [JsonProperty("unitProgress.total")]
    public int UnitTotalProgress { get; init; }
}
