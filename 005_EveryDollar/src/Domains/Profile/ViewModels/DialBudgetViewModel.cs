using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's dial in your budget videos, refreshed when the learn model changes.
/// </summary>
public class DialBudgetViewModel : ObservableObject
{
    private readonly ILearnModel learnModel;

    public DialBudgetViewModel(ILearnModel learnModel)
    {
        this.learnModel = learnModel;
        this.learnModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ILearnModel.DialBudgetVideos))
            {
                OnPropertyChanged(nameof(DialBudgetVideos));
            }
        };
    }

    public IEnumerable<LearnVideo> DialBudgetVideos => learnModel.DialBudgetVideos;
}
