using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's bank connection help videos, refreshed when the learn model changes.
/// </summary>
public class BankHelpViewModel : ObservableObject
{
    private readonly ILearnModel learnModel;

    public BankHelpViewModel(ILearnModel learnModel)
    {
        this.learnModel = learnModel;
        this.learnModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ILearnModel.BankHelpVideos))
            {
                OnPropertyChanged(nameof(BankHelpVideos));
            }
        };
    }

    public IEnumerable<LearnVideo> BankHelpVideos => learnModel.BankHelpVideos;
}
