using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The video player page: marks a video as watched.
/// </summary>
public class LearnVideoPageViewModel
{
    private readonly ILearnModel learnModel;

    public LearnVideoPageViewModel(ILearnModel learnModel) => this.learnModel = learnModel;

    public Task SaveCompletedVideoAsync(string? assetId) => learnModel.SaveCompletedVideoAsync(assetId!);
}
