/*
 * Turns a prompt model into the response contract sent back for it, choosing the body by the
 * model's runtime type. Question-bearing prompts carry their answers through
 * QuestionExtensions.ToContract. Any other prompt, and every go-back request, sends only the unit
 * taking id.
 */
using System.Collections.Immutable;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class PromptExtensions
{
    public static IPromptResponseContract ToContract(this IPromptModel promptModel)
    {
        // Cases are tested top to bottom, so a model that implements more than one of these
        // interfaces gets the body of the first case it matches.
        switch (promptModel)
        {
            // The list overload drops unanswered questions, so a prompt with three questions and
            // one answer sends a single response.
            case IMultipleQuestionPromptModel incMultipleQPromptModel:
                return new QuestionPromptPromptResponseContract
                {
                    UnitTakingExternalId = incMultipleQPromptModel.UnitTakingExternalId,
                    QuestionResponses = incMultipleQPromptModel.Questions.ToContract().ToImmutableList()
                };
            // Single-question and phone opt-in prompts send their one question whether or not it
            // is answered.
            case ISingleQuestionPromptModel incSingleQPromptModel:
                return new QuestionPromptPromptResponseContract
                {
                    UnitTakingExternalId = incSingleQPromptModel.UnitTakingExternalId,
                    QuestionResponses = ImmutableList.Create(incSingleQPromptModel.Question.ToContract())
                };
            case IPhoneOptInPromptModel phoneOptInPromptModel:
                return new QuestionPromptPromptResponseContract
                {
                    UnitTakingExternalId = phoneOptInPromptModel.UnitTakingExternalId,
                    QuestionResponses = ImmutableList.Create(phoneOptInPromptModel.Question.ToContract())
                };
            default:
                return new PromptResponseContract
                {
                    UnitTakingExternalId = promptModel.UnitTakingExternalId
                };
        }
    }
    
    /// <summary>
    /// Ignores the prompt's type and any answers; the body only marks the direction as BACK for
    /// this taking.
    /// </summary>
    public static IPromptResponseContract ToGoBackContract(this IPromptModel promptModel)
    {
        return new PromptResponseContract
        {
            Direction = "BACK",
            UnitTakingExternalId = promptModel.UnitTakingExternalId
        };
    }
}
