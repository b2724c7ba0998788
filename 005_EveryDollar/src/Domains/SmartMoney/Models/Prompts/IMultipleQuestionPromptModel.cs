/*
 * Extends the base prompt model with a list of question models.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface IMultipleQuestionPromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
    List<IQuestionModel> Questions { get; }
}
