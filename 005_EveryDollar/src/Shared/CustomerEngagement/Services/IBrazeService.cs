/*
 * Wraps the Braze SDK. It identifies the user, registers for push notifications with an optional
 * completion callback, refreshes and exposes content cards, and raises events when a card is
 * viewed or dismissed.
 */
using System.ComponentModel;

using EveryDollar.Common.CustomerEngagement;

using Task = System.Threading.Tasks.Task;

namespace EveryDollar.Shared.CustomerEngagement.Services;

public interface IBrazeService : INotifyPropertyChanged
{
    event EventHandler ContentCardViewed;

    event EventHandler ContentCardDismissed;

    void IdentifyUser(string userId);

    void RegisterForPushNotifications(Func<Task>? completionAction = default);

    void RefreshContentCards();

    IEnumerable<IContentCard> ContentCards { get; }
}
