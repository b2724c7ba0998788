using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's welcome videos, refreshed when the learn model changes.
/// </summary>
public class WelcomeVideosViewModel : ObservableObject
{
    private readonly ILearnModel learnModel;

    public WelcomeVideosViewModel(ILearnModel learnModel)
    {
        this.learnModel = learnModel;
        this.learnModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ILearnModel.WelcomeVideos))
            {
                OnPropertyChanged(string.Empty);
            }
        };
    }

    public IEnumerable<LearnVideo> WelcomeVideos => learnModel.WelcomeVideos;

    /// <summary>
    /// The share of these videos watched, 0 to 100.
    /// </summary>
    public double ProgressPercent => WelcomeVideos.Any() ? 100d * WelcomeVideos.Count(v => v.IsCompleted) / WelcomeVideos.Count() : 0;

    public string ProgressText => $"{WelcomeVideos.Count(v => v.IsCompleted)} of {WelcomeVideos.Count()} complete";

    public Color ProgressTextColor => ProgressPercent >= 50 ? Colors.White : Colors.Black;
}
