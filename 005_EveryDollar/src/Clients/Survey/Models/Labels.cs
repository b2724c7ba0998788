/*
 * Left, right and center captions for a question; MapSurvey turns missing ones into empty strings.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class Labels
{
    public string? Left { get; set; }
    public string? Right { get; set; }
    public string? Center { get; set; }
}
