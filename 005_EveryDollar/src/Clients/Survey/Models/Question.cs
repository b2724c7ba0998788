/*
 * Wire shape of one survey question, bound from snake_case JSON. MapSurvey copies type, alias,
 * title and description, converts labels, options and constraints, and leaves Answers, typed only
 * as objects, unread.
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
internal class Question
{
    public string? Type { get; set; }
    public string? Alias { get; set; }
    public string? Title { get; set; }
    public string? Description { get; set; }
    public Labels? Labels { get; set; }
    public List<SurveyOption>? Options { get; set; }
    public Constraints? Constraints { get; set; }
    public List<object>? Answers { get; set; }
}

/// <summary>
/// Each member carries its upper-case wire string through EnumMember, for example Checkbox as
/// "CHECKBOX".
/// </summary>
internal enum QuestionType
{
    [System.Runtime.Serialization.EnumMember(Value = "RADIO")]
    Radio,
    [System.Runtime.Serialization.EnumMember(Value = "CHECKBOX")]
    Checkbox,
    [System.Runtime.Serialization.EnumMember(Value = "ESSAY")]
    Essay
}
