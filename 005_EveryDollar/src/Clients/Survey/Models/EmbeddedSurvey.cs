/*
 * Content of the "_embedded" object, holding a next link and the survey's id and title.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class EmbeddedSurvey
{
    public Link? Next { get; set; }
    public Survey? Survey { get; set; }
}
