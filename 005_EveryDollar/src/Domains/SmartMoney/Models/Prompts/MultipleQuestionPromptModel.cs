/*
 * Groups several question models into one question-typed prompt that shows progress; the list can
 * be replaced only during object initialization.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class MultipleQuestionPromptModel : PromptModelBase, IMultipleQuestionPromptModel
{
    private readonly List<IQuestionModel> questions = new();

    public MultipleQuestionPromptModel() => Type = PromptType.Question;

    public List<IQuestionModel> Questions
    {
        get => questions;
        // SetProperty raises change notification when a different list is assigned.
        internal init => SetProperty(ref questions, value);
    }

    public override bool IsProgressShown => true;
}
