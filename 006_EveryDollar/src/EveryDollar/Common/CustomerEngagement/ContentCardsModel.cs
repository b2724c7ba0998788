/*
 * Defines a content card with click and image URLs, a feed id, state flags, creation and expiry
 * times and string extras, and methods that log an impression, a click or a dismissal. A model
 * groups the cards into a full list, three single ad slots and a set of budget guidance cards, and
 * reports whether any are unread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EveryDollar.Common.CustomerEngagement;

public interface IContentCard : INotifyPropertyChanged
{
    string Id { get; }
    string ClickUrl { get; }
    string FeedId { get; }
    string ImageUrl { get; }
    bool IsViewed { get; }
    bool IsDismissable { get; }
    bool IsPinned { get; }
    bool IsDismissed { get; }
    bool OpenUrlInInsideApp { get; }
    DateTime CreatedAt { get; }
    DateTime ExpiresAt { get; }
    IDictionary<string, string> Extras { get; }

    void LogImpression();
    void LogClick();
    void LogDismissed();
}

public interface IContentCardsModel : INotifyPropertyChanged
{
    IEnumerable<IContentCard> ContentCards { get; }
    IContentCard BudgetAdCard { get; }
    IContentCard ProfileAdCard { get; }
    IContentCard TransactionsAdCard { get; }
    IEnumerable<IContentCard> BudgetGuidanceCards { get; }
    bool HasUnreadContentCards { get; }

    /// <summary>
    /// Returns nothing, so new card lists can reach callers only through the properties above and
    /// their change notifications.
    /// </summary>
    void RefreshContentCards();
}
