/*
 * Answer to one question, carrying a long whole number under response.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class LongValueQuestionResponseContract : QuestionResponseContractBase
{
    [JsonProperty("response")]
    public long Response { get; init; }
}
