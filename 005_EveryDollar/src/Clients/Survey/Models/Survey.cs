/*
 * Survey id and title as nested inside "_embedded", bound with snake_case names.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class Survey
{
    public string? Id { get; set; }
    public string? Title { get; set; }
}
