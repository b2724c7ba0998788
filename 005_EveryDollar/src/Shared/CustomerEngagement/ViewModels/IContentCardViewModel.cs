using System.ComponentModel;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

/// <summary>
/// One content card as shown in a feed.
/// </summary>
public interface IContentCardViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Logs that we have captured the impression to a third party analytics service.
    /// </summary>
    void LogImpression();

    /// <summary>
    /// Logs that the card was dismissed; only dismissable cards should call this.
    /// </summary>
    void LogDismissed();

    string Id { get; }

    bool IsDismissable { get; }

    IDictionary<string, string>? Extras { get; }
}
