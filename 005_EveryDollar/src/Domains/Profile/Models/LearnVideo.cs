using EveryDollar.Domains.Profile.DataAccess;

namespace EveryDollar.Domains.Profile.Models;

/// <summary>
/// One learn video as the lists show it, read from its stored properties.
/// </summary>
public record LearnVideo(LearnVideoProperties Properties)
{
    public string AssetId => Properties.AssetId;

    public string VideoSource => Properties.VideoSource;

    public string ImageSource => Properties.ImageSource;

    public string Title => Properties.Title;

    public string DurationInMinutes => Properties.DurationInMinutes;

    public string GroupName => Properties.GroupName;

    public bool IsCompleted => Properties.IsCompleted;
}
