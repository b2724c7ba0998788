/*
 * Wraps one question model in a question-typed prompt that shows progress; the question is fixed
 * at construction.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class SingleQuestionPromptModel : PromptModelBase, ISingleQuestionPromptModel
{
    public SingleQuestionPromptModel(IQuestionModel question)
    {
        Type = PromptType.Question;
        Question = question;
    }

    public IQuestionModel Question { get; }

    public override bool IsProgressShown => true;
}
