/*
 * One answer value, written with snake_case names and null properties skipped.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
public class Answer
{
    public string? Value { get; set; }
}
