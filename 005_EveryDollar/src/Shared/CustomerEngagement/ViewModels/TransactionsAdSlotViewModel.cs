/*
 * Runs the ad slot on the transactions screen from the model's TransactionsAdCard, shown only when
 * that card is an image card whose ratio is near 3.2:1. UpdateProperties runs at construction and
 * on each TransactionsAdCard notice, and sets ImageUrl and IsVisible from the card. CardWidth and
 * CardHeight change only through UpdateCardDimensions, which the view must call with its width,
 * and call again when visibility changes. The click, id, extras and logging members look up the
 * current card each time they are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public sealed class TransactionsAdSlotViewModel : ObservableObject, ITappableCardViewModel, IDisposable
{
    private readonly IContentCardsModel contentCardsModel;
    /// <summary>
    /// Adds a tiny margin to the 0.1 tolerance so that floating point error at exactly 3.1 or 3.3
    /// does not hide the slot.
    /// </summary>
    private const double Epsilon = 0.0000000001;
    
    private double cardWidth;
    private double cardHeight;
    private bool isVisible;
    private string imageUrl = string.Empty;
    
    public TransactionsAdSlotViewModel(IContentCardsModel contentCardsModel)
    {
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += OnContentCardsChanged;
        UpdateProperties();
    }

    public string ImageUrl { get => imageUrl; set => SetProperty(ref imageUrl, value); }

    public double CardWidth { get => cardWidth; set => SetProperty(ref cardWidth, value); }

    public double CardHeight { get => cardHeight; set => SetProperty(ref cardHeight, value); }

    public bool IsVisible { get => isVisible; set => SetProperty(ref isVisible, value); }

    public void UpdateProperties()
    {
        if (contentCardsModel.TransactionsAdCard is IImageContentCard modelCard)
        {
            ImageUrl = modelCard.ImageUrl ?? string.Empty;
            var imageAspectRatio = modelCard.ImageAspectRatio;
            // Accepts ratios within 0.1 of 3.2, so 3.3 passes while 3.5 or 1.5 hide the slot.
            IsVisible = Math.Abs(imageAspectRatio - 3.2) <= 0.1 + Epsilon;
        }
        else
        {
            // A missing or non-image card hides the slot but leaves ImageUrl as it was.
            IsVisible = false;
        }
    }
        
    public void UpdateCardDimensions(double targetWidth)
    {
        CardWidth = targetWidth;
        if (IsVisible)
        {
            // Uses the fixed 3.2 ratio, not the card's measured one; for example, a width of 640
            // gives a height of 200.
            CardHeight = targetWidth / 3.2;
        }
        else
        {
            CardHeight = 0;
        }
    }

    #region ITappableCardViewModel implementation
    
    public string ClickUrl => contentCardsModel.TransactionsAdCard is IImageContentCard modelCard ? modelCard.ClickUrl ?? string.Empty : string.Empty;

    public string Id => contentCardsModel.TransactionsAdCard is IImageContentCard modelCard ? modelCard.Id ?? string.Empty : string.Empty;

    public bool OpenUrlInInsideApp => contentCardsModel.TransactionsAdCard is IImageContentCard modelCard && modelCard.OpenUrlInInsideApp;

    public void Dispose() => contentCardsModel.PropertyChanged -= OnContentCardsChanged;

    public bool IsDismissable => contentCardsModel.TransactionsAdCard is IImageContentCard modelCard && modelCard.IsDismissable;

    /// <summary>
    /// Returns a new empty dictionary whenever there is no image card or its extras are null.
    /// </summary>
    public IDictionary<string, string> Extras => contentCardsModel.TransactionsAdCard is IImageContentCard modelCard ? modelCard.Extras ?? new Dictionary<string, string>() : new Dictionary<string, string>();

    /// <summary>
    /// Passes the call to the current card whatever its type, and skips it when there is no card.
    /// </summary>
    public void LogClick() => contentCardsModel.TransactionsAdCard?.LogClick();

    public void LogDismissed()
    {
        // no-op
    }

    /// <summary>
    /// Impressions are passed on without touching IsVisible or ImageUrl.
    /// </summary>
    public void LogImpression() => contentCardsModel.TransactionsAdCard?.LogImpression(); 

    #endregion

    public void OnContentCardsChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other model notices, including ContentCards, are ignored; only TransactionsAdCard causes
        // a refresh, and dimensions are not recomputed here.
        if (e.PropertyName == nameof(IContentCardsModel.TransactionsAdCard))
        {
            UpdateProperties();
            OnPropertyChanged(nameof(ClickUrl));
            OnPropertyChanged(nameof(Id));
            OnPropertyChanged(nameof(ImageUrl));
            OnPropertyChanged(nameof(IsVisible));
        }
    }
}
