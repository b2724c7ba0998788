/*
 * Caches and filters the card list from the Braze service and tells bindings when it changes. The
 * sorted list and each ad card are built lazily on first read and kept in fields. A change to the
 * service's ContentCards, or a dismissal, clears those fields and raises PropertyChanged so that
 * readers rebuild them. Dispose must be called to detach the three service event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Extensions;
using EveryDollar.Shared.CustomerEngagement.Services;

namespace EveryDollar.Shared.CustomerEngagement.Models;

public sealed class ContentCardsModel : ObservableObject, IContentCardsModel, IDisposable
{
    private readonly IBrazeService brazeService;
    private IContentCard? budgetAdCard;
    private IContentCard? profileAdCard;
    private IContentCard? transactionsAdCard;
    private List<IContentCard>? contentCards;
    
    public ContentCardsModel(IBrazeService brazeService)
    {
        this.brazeService = brazeService;
        this.brazeService.PropertyChanged += OnContentCardsPropertyChanged;
        this.brazeService.ContentCardViewed += OnContentCardViewed;
        this.brazeService.ContentCardDismissed += OnContentCardDismissed;
    }

    /// <summary>
    /// Drops dismissed cards, then puts pinned cards first and sorts each group newest first, so an
    /// old pinned card comes before a new unpinned one. ToList fixes the result until a reset sets
    /// the field back to null.
    /// </summary>
    public IEnumerable<IContentCard> ContentCards => contentCards ??= 
        brazeService.ContentCards
            .Where(card => !card.IsDismissed)
            .OrderByDescending(c => c.IsPinned)
            .ThenByDescending(c => c.CreatedAt)
            .ToList();

    /// <summary>
    /// A card qualifies only if its FeedId equals the feed id exactly and it is an image card, so a
    /// card with no FeedId never fills an ad slot. Because ??= assigns again whenever the field is
    /// null, a missing ad card is searched for again on each read.
    /// </summary>
    public IContentCard? BudgetAdCard => budgetAdCard ??= 
        ContentCards.FirstOrDefault(card => card.IsActiveAdCardForFeed("BudgetAdFeed"));

    public IContentCard? ProfileAdCard => profileAdCard ??= 
        ContentCards.FirstOrDefault(card => card.IsActiveAdCardForFeed("ProfileAdFeed"));

    public IContentCard? TransactionsAdCard => transactionsAdCard ??= 
        ContentCards.FirstOrDefault(card => card.IsActiveAdCardForFeed("TransactionsAdFeed"));

    /// <summary>
    /// Reads the service list directly rather than the cache and orders oldest first, so no reset
    /// is needed for it to drop dismissed cards.
    /// </summary>
    public IEnumerable<IContentCard> BudgetGuidanceCards =>
        brazeService.ContentCards.Where(card => !card.IsDismissed && card.IsGuidanceCardForFeed("BudgetGuidanceFeed"))
            .OrderBy(c => c.CreatedAt);

    /// <summary>
    /// Counts only cards meant for the content feed, including those with no FeedId, that are not
    /// yet viewed.
    /// </summary>
    public bool HasUnreadContentCards =>
        ContentCards.Where(card => !card.IsDismissed)
            .Any(c => !c.IsViewed && c.IsIntendedForFeed("ContentFeed"));

    public void RefreshContentCards() => brazeService.RefreshContentCards();

    public void Dispose()
    {
        brazeService.PropertyChanged -= OnContentCardsPropertyChanged;
        brazeService.ContentCardViewed -= OnContentCardViewed;
        brazeService.ContentCardDismissed -= OnContentCardDismissed;
    }
    
    private void OnContentCardsPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBrazeService.ContentCards))
        {
            // reset our lists, so it will be reconstructed on request
            contentCards = null;
            budgetAdCard = null;
            profileAdCard = null;
            transactionsAdCard = null;
            
            OnPropertyChanged(nameof(ContentCards));
            OnPropertyChanged(nameof(HasUnreadContentCards));
            OnPropertyChanged(nameof(BudgetAdCard));
            OnPropertyChanged(nameof(ProfileAdCard));
            OnPropertyChanged(nameof(TransactionsAdCard));
            OnPropertyChanged(nameof(BudgetGuidanceCards));
        }
    }

    /// <summary>
    /// Viewing a card changes no list membership, so the caches stay and only the unread flag is
    /// raised again.
    /// </summary>
    private void OnContentCardViewed(object? sender, EventArgs e)
    {
        OnPropertyChanged(nameof(HasUnreadContentCards));
    }

    /// <summary>
    /// The sorted list is cleared here, so it is rebuilt without the dismissed card.
    /// </summary>
    private void OnContentCardDismissed(object? sender, EventArgs e)
    {
        // Only the main list is reset; the ad card fields keep their cards until the service
        // raises a ContentCards change.
        contentCards = null;
        OnPropertyChanged(nameof(ContentCards));
        OnPropertyChanged(nameof(HasUnreadContentCards));
        OnPropertyChanged(nameof(BudgetGuidanceCards));
    }
}
