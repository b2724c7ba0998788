/*
 * Extends the base prompt model with a single phone number question.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface IPhoneOptInPromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
    IPhoneNumberQuestionModel Question { get; }
}
