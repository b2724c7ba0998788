/*
 * Answer to one question, carrying a decimal value under the JSON key response.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class DecimalValueQuestionResponseContract : QuestionResponseContractBase
{
    [JsonProperty("response")]
    public decimal Response { get; init; }
}
