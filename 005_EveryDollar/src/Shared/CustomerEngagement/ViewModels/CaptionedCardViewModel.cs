/*
 * Wraps a captioned image card for binding, turning null text, URLs and extras into empty values.
 * IsViewed is a bindable copy of the card's viewed flag, taken at construction and again on each
 * LogImpression. Click, dismiss and impression calls are passed straight to the card.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public class CaptionedCardViewModel : ObservableObject, ITappableCardViewModel
{
    private readonly ICaptionedImageContentCard captionedImageContentCard;
    private bool isViewed;

    public CaptionedCardViewModel(ICaptionedImageContentCard captionedImageContentCard)
    {
        this.captionedImageContentCard = captionedImageContentCard;
        IsViewed = this.captionedImageContentCard.IsViewed;
    }

    public string Id => captionedImageContentCard.Id ?? string.Empty;
    
    public string ClickUrl => captionedImageContentCard.ClickUrl ?? string.Empty;

    public string ImageUrl => captionedImageContentCard.ImageUrl ?? string.Empty;

    public bool IsViewed { get => isViewed; private set => SetProperty(ref isViewed, value); }

    /// <summary>
    /// A null Extras yields a new empty dictionary on every read, so entries added to it are not
    /// kept.
    /// </summary>
    public IDictionary<string, string> Extras => captionedImageContentCard.Extras ??
                                                 new Dictionary<string, string>();

    public bool IsDismissable => captionedImageContentCard.IsDismissable;
    
    public bool OpenUrlInInsideApp => captionedImageContentCard.OpenUrlInInsideApp;

    public double ImageAspectRatio => captionedImageContentCard.ImageAspectRatio;

    public string Title => captionedImageContentCard.Title ?? string.Empty;

    public string Description => captionedImageContentCard.Description ?? string.Empty;

    public string CtaText => captionedImageContentCard.CtaText ?? string.Empty;

    public void LogImpression()
    {
        // The flag is read before the impression is passed on, so it holds the card's value from
        // before this call.
        IsViewed = captionedImageContentCard.IsViewed;
        captionedImageContentCard.LogImpression();
    }

    public void LogClick() => captionedImageContentCard.LogClick();

    public void LogDismissed() => captionedImageContentCard.LogDismissed();
}
