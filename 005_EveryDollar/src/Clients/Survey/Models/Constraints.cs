/*
 * Numeric-style question limits, kept as strings; MapSurvey turns missing values into empty
 * strings.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class Constraints
{
    public string? Min { get; set; }
    public string? Max { get; set; }
    public string? Increment { get; set; }
}
