/*
 * Extends the base prompt model with video assets and a video Uri string.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface IVideoPromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
    List<AssetModel> Assets { get; }
    string VideoUri { get; }
}
