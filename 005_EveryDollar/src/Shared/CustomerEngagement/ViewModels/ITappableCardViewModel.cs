/*
 * Card view model that adds a click URL, an in-app open flag and click logging.
 */
using System.ComponentModel;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public interface ITappableCardViewModel : IContentCardViewModel, INotifyPropertyChanged
{
    string ClickUrl { get; }

    bool OpenUrlInInsideApp { get; }

    void LogClick();
}
