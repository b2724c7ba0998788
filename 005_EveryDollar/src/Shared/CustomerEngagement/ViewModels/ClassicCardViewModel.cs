/*
 * Wraps a classic card for binding, giving empty strings and an empty dictionary where the card
 * has nulls. IsViewed copies the card's flag at construction and on each LogImpression; the log
 * calls go straight to the card.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public class ClassicCardViewModel : ObservableObject, ITappableCardViewModel
{
    private readonly IClassicContentCard classicContentCard;
    private bool isViewed;

    public ClassicCardViewModel(IClassicContentCard classicContentCard)
    {
        this.classicContentCard = classicContentCard;

        IsViewed = this.classicContentCard.IsViewed;
    }

    public string Id => classicContentCard.Id ?? string.Empty;

    public string ClickUrl => classicContentCard.ClickUrl ?? string.Empty;

    public string ImageUrl => classicContentCard.ImageUrl ?? string.Empty;

    public bool IsViewed { get => isViewed; private set => SetProperty(ref isViewed, value); }

    /// <summary>
    /// A new empty dictionary is made on each read when the card has no extras, so changes to it
    /// are lost.
    /// </summary>
    public IDictionary<string, string> Extras => classicContentCard.Extras ??
                                                 new Dictionary<string, string>();

    public bool IsDismissable => classicContentCard.IsDismissable;
    
    public bool OpenUrlInInsideApp => classicContentCard.OpenUrlInInsideApp;
    public string Title => classicContentCard.Title ?? string.Empty;

    public string Description => classicContentCard.Description ?? string.Empty;

    public string CtaText => classicContentCard.CtaText ?? string.Empty;

    public void LogImpression()
    {
        // Copied before the impression is passed to the card, so it reflects the card's state
        // before this call.
        IsViewed = classicContentCard.IsViewed;
        classicContentCard.LogImpression();
    }

    public void LogClick() => classicContentCard.LogClick();

    public void LogDismissed() => classicContentCard.LogDismissed();
}
