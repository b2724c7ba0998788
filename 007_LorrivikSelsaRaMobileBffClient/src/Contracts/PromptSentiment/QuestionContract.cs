using Newtonsoft.Json;
using System.Collections.Generic;
using Lorrivik.SelsaRa.MobileBff.Client.Common;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class QuestionContract
{
    /// <summary>
    /// Key matches the answer's Key in IQuestionResponseContract.
    /// </summary>
    [JsonProperty("key")]
    public string Key { get; init; }

    [JsonProperty("type")]
    public PromptQuestionType? Type { get; init; }

    [JsonProperty("label")]
    public string Label { get; init; }

    [JsonProperty("inputs")]
    public List<string> Inputs { get; init; }

    /// <summary>
    /// Bounds are null when the question sets no limit.
    /// </summary>
    [JsonProperty("min_value")]
    public long? MinValue { get; init; }

    [JsonProperty("max_value")]
    public long? MaxValue { get; init; }

    /// <summary>
    /// The answer given the last time this question was taken, as JSON gives it (text or number).
    /// </summary>
    [JsonProperty("most_recent_taking_value")]
    public object? MostRecentTakingValue { get; init; }
}
