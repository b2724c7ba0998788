/*
 * Answer to one question, carrying a text value under the JSON key response.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class StringValueQuestionResponseContract : QuestionResponseContractBase
{
    [JsonProperty("response")]
    public string Response { get; init; }
}
