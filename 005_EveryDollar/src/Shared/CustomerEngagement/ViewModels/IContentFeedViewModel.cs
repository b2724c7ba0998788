using System.ComponentModel;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

/// <summary>
/// Content cards for a single feed; dispose it to unsubscribe.
/// </summary>
public interface IContentFeedViewModel : INotifyPropertyChanged, IDisposable
{
    IEnumerable<IContentCardViewModel> ContentCardViewModels { get; }

    /// <summary>
    /// This flag is needed in order to be able to do imperative visibility setting on the ContentFeedListView based on available data.
    /// </summary>
    bool HasContentCards { get; }

    /// <summary>
    /// Asks for new cards; the list and HasContentCards change later.
    /// </summary>
    void RefreshContentCards();
}
