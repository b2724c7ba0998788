/*
 * Extends the base prompt model with exactly one question model.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface ISingleQuestionPromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
    IQuestionModel Question { get; }
}
