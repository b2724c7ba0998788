/*
 * Top-level survey JSON, with each property named explicitly instead of through a naming strategy.
 * Complete is a non-nullable bool, so a missing "complete" reads as false.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;

internal class SurveyRoot
{
    
    [JsonProperty("_embedded")]
    public EmbeddedSurvey? EmbeddedSurvey { get; set; }
   
    [JsonProperty("title")]
    public string? Title { get; set; }
   
    [JsonProperty("description")]
    public string? Description { get; set; }
   
    [JsonProperty("complete")]
    public bool Complete { get; set; }
   
    [JsonProperty("user_response_id")]
    public string? UserResponseId { get; set; }
   
    [JsonProperty("questions")]
    public List<Question>? Questions { get; set; }
}
