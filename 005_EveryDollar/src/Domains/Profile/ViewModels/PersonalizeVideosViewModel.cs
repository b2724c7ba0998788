using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's personalize your budget videos, refreshed when the learn model changes.
/// </summary>
public class PersonalizeVideosViewModel : ObservableObject
{
    private readonly ILearnModel learnModel;

    public PersonalizeVideosViewModel(ILearnModel learnModel)
    {
        this.learnModel = learnModel;
        this.learnModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ILearnModel.PersonalizeVideos))
            {
                OnPropertyChanged(string.Empty);
            }
        };
    }

    public IEnumerable<LearnVideo> PersonalizeVideos => learnModel.PersonalizeVideos;

    /// <summary>
    /// The share of these videos watched, 0 to 100.
    /// </summary>
    public double ProgressPercent => PersonalizeVideos.Any() ? 100d * PersonalizeVideos.Count(v => v.IsCompleted) / PersonalizeVideos.Count() : 0;

    public string ProgressText => $"{PersonalizeVideos.Count(v => v.IsCompleted)} of {PersonalizeVideos.Count()} complete";

    public Color ProgressTextColor => ProgressPercent >= 50 ? Colors.White : Colors.Black;
}
