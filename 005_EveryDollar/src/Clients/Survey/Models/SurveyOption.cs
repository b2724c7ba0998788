/*
 * One selectable choice of a question, made up of an id and its label.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class SurveyOption
{
    public string? Id { get; set; }
    public string? Label { get; set; }
}
