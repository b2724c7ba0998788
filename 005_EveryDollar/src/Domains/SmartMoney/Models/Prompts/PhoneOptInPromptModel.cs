/*
 * Wraps one phone-number question in a phone opt-in prompt; the question is fixed at construction
 * and progress is shown.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class PhoneOptInPromptModel : PromptModelBase, IPhoneOptInPromptModel
{
    public PhoneOptInPromptModel(IPhoneNumberQuestionModel question)
    {
        Type = PromptType.PhoneOptIn;
        Question = question;
    }

    public IPhoneNumberQuestionModel Question { get; }

    public override bool IsProgressShown => true;
}
