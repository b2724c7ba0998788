using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using Task = System.Threading.Tasks.Task;

namespace EveryDollar.Shared.CustomerEngagement.Services;

/// <summary>
/// Engagement service in its plainest form: it keeps the identified user and the content cards
/// delivered to it, and tells listeners when the cards change.
/// </summary>
public class BrazeService : ObservableObject, IBrazeService
{
    private List<IContentCard> contentCards = new();

    public event EventHandler ContentCardViewed;
    public event EventHandler ContentCardDismissed;

    public string? UserId { get; private set; }
    public bool IsRegisteredForPushNotifications { get; private set; }

    public IEnumerable<IContentCard> ContentCards => contentCards;

    public void IdentifyUser(string userId) => UserId = userId;

    public void RegisterForPushNotifications(Func<Task>? completionAction = default)
    {
        IsRegisteredForPushNotifications = true;
        completionAction?.Invoke();
    }

    public void RefreshContentCards() => OnPropertyChanged(nameof(ContentCards));

    /// <summary>
    /// Replaces the cards with those the engagement platform delivered.
    /// </summary>
    public void SetContentCards(IEnumerable<IContentCard> cards)
    {
        contentCards = cards.ToList();
        RefreshContentCards();
    }
}
