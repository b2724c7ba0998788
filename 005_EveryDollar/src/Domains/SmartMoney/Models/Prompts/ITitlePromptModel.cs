/*
 * Extends the base prompt model with an optional image and a time estimate.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface ITitlePromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
	ImageSource? Image { get; }
    TimeSpan? TimeEstimate { get; }
}
