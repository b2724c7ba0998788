/*
 * Describes one node of a text content tree read from JSON: a type with a fallback type, optional
 * content, title and route, and nested child nodes.
 */
using EveryDollar.Common.JsonConverters;
using Newtonsoft.Json;

namespace EveryDollar.Domains.SmartMoney.Models.TextContent;

public class TextContentElement
{
    [JsonConverter(typeof(TolerantEnumConverter))]
    public TextContentElementType? Type { get; init; }

    [JsonProperty("fallbackType")]
    [JsonConverter(typeof(TolerantEnumConverter))]
    public TextContentElementType? FallbackType { get; init; }

    public string? Content { get; init; }

    public string? Title { get; init; }

    public string? Route { get; init; }

    public List<TextContentElement>? Children { get; init; }
}
