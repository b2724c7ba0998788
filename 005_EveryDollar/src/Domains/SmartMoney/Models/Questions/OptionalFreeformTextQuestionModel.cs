/*
 * Free-text question that always reports answered, even when Text is null.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class OptionalFreeformTextQuestionModel(QuestionContract questionContract) : FreeformTextQuestionModel(questionContract)
{
    public override bool IsAnswered => true;
}
