/*
 * One question's answers for posting, keyed by alias and type, with null properties omitted.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
public class Response
{
    public string? Alias { get; set; }
    public string? Type { get; set; }
    public List<Answer>? Answers { get; set; }
}
