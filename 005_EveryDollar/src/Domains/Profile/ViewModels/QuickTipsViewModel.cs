using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's quick tips videos, refreshed when the learn model changes.
/// </summary>
public class QuickTipsViewModel : ObservableObject
{
    private readonly ILearnModel learnModel;

    public QuickTipsViewModel(ILearnModel learnModel)
    {
        this.learnModel = learnModel;
        this.learnModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ILearnModel.QuickTipsVideos))
            {
                OnPropertyChanged(nameof(QuickTipsVideos));
            }
        };
    }

    public IEnumerable<LearnVideo> QuickTipsVideos => learnModel.QuickTipsVideos;
}
