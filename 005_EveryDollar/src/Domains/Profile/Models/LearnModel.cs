using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Profile.DataAccess;

namespace EveryDollar.Domains.Profile.Models;

/// <summary>
/// The learn videos by group (the data file's "groupName"), with which ones the user has watched.
/// </summary>
public class LearnModel : ObservableObject, ILearnModel
{
    private readonly ILearnRepository learnRepository;
    private List<LearnVideo> videos;

    public LearnModel(ILearnRepository learnRepository)
    {
        this.learnRepository = learnRepository;
        videos = Load();
    }

    public IEnumerable<LearnVideo> WelcomeVideos => InGroup("Welcome");

    public IEnumerable<LearnVideo> PersonalizeVideos => InGroup("Personalize");

    public IEnumerable<LearnVideo> QuickTipsVideos => InGroup("QuickTips");

    public IEnumerable<LearnVideo> BankHelpVideos => InGroup("BankHelp");

    public IEnumerable<LearnVideo> DialBudgetVideos => InGroup("DialBudget");

    public async Task SaveCompletedVideoAsync(string assetId)
    {
        await learnRepository.SaveCompletedVideoAsync(assetId);
        videos = Load();
        OnPropertyChanged(nameof(WelcomeVideos));
        OnPropertyChanged(nameof(PersonalizeVideos));
        OnPropertyChanged(nameof(QuickTipsVideos));
        OnPropertyChanged(nameof(BankHelpVideos));
        OnPropertyChanged(nameof(DialBudgetVideos));
    }

    private List<LearnVideo> Load() => learnRepository.GetLearnVideos().Select(p => new LearnVideo(p)).ToList();

    private IEnumerable<LearnVideo> InGroup(string groupName) => videos.Where(v => v.GroupName == groupName);
}
