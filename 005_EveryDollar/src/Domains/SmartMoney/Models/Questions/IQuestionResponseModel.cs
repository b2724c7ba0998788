/*
 * Carries a response key that is set only at initialization.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public interface IQuestionResponseModel : INotifyPropertyChanged
{
    string Key { get; init; }
}
