/*
 * Answers for a question prompt. Each answer carries its question key, and the prompt response
 * holds them in an immutable list alongside the inherited taking id. The Decimal, Long and String
 * value contracts derive from the base class here.
 */
using System.Collections.Immutable;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public interface IQuestionResponseContract
{
    string Key { get; }
}

public abstract class QuestionResponseContractBase : IQuestionResponseContract
{
    [JsonProperty("key")]
    public string Key { get; init; }
}

public interface IQuestionPromptResponseContract : IPromptResponseContract
{
    IImmutableList<IQuestionResponseContract> QuestionResponses { get; }
}

public class QuestionPromptPromptResponseContract : PromptResponseContract, IQuestionPromptResponseContract
{
    [JsonProperty("questionResponses")]
    public IImmutableList<IQuestionResponseContract> QuestionResponses { get; init; }
}
