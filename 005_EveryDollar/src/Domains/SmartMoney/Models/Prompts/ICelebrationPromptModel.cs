using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

/// <summary>
/// The screen that celebrates a finished unit: its title and body.
/// </summary>
public interface ICelebrationPromptModel : IPromptModel, INotifyPropertyChanged
{
}
