using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

/// <summary>
/// Used for answers that pick several options.
/// </summary>
public class MultipleValueQuestionResponseContract : QuestionResponseContractBase
{
    [JsonProperty("response")]
    public List<string> Response { get; init; }
}
