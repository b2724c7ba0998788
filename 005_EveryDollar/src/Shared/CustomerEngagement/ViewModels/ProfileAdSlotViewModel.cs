/*
 * Drives the profile tab's ad slot from the model's ProfileAdCard, showing it only for image cards
 * of about 3.2:1. UpdateProperties copies the card into ImageUrl and IsVisible; it runs at
 * construction and whenever the model raises a ProfileAdCard notice. UpdateCardDimensions turns a
 * layout width into the slot size, and the height is not recomputed anywhere else, so the caller
 * must call it again after visibility changes. The tap and logging members read the current card
 * on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public sealed class ProfileAdSlotViewModel : ObservableObject, ITappableCardViewModel, IDisposable
{
    private readonly IContentCardsModel contentCardsModel;
    /// <summary>
    /// Widens the 0.1 tolerance slightly so that ratios at the 3.1 and 3.3 edges still pass despite
    /// floating point rounding.
    /// </summary>
    private const double Epsilon = 0.0000000001;

    private double cardWidth;
    private double cardHeight;
    private bool isVisible;
    private string imageUrl = string.Empty;
    
    public ProfileAdSlotViewModel(IContentCardsModel contentCardsModel)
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
        if (contentCardsModel.ProfileAdCard is IImageContentCard modelCard)
        {
            ImageUrl = modelCard.ImageUrl ?? string.Empty;
            var imageAspectRatio = modelCard.ImageAspectRatio;
            // Visible for ratios from 3.1 to 3.3: 3.2 or 3.25 show the slot, while 3.0 or 1.0 hide
            // it.
            IsVisible = Math.Abs(imageAspectRatio - 3.2) <= 0.1 + Epsilon;
        }
        else
        {
            // ImageUrl keeps its last value here; only visibility is cleared.
            IsVisible = false;
        }
    }
    
    public void UpdateCardDimensions(double targetWidth)
    {
        CardWidth = targetWidth;
        if (IsVisible)
        {
            // Height follows the fixed 3.2 ratio rather than the card's own ratio, so a width of
            // 320 gives 100.
            CardHeight = targetWidth / 3.2;
        }
        else
        {
            CardHeight = 0;
        }
    }
    
    #region ITappableCardViewModel implementation

    public string ClickUrl => contentCardsModel.ProfileAdCard is IImageContentCard modelCard ? modelCard.ClickUrl ?? string.Empty : string.Empty;

    public string Id => contentCardsModel.ProfileAdCard is IImageContentCard modelCard ? modelCard.Id ?? string.Empty : string.Empty;

    public bool OpenUrlInInsideApp => contentCardsModel.ProfileAdCard is IImageContentCard modelCard && modelCard.OpenUrlInInsideApp;

    public void Dispose() => contentCardsModel.PropertyChanged -= OnContentCardsChanged;

    public bool IsDismissable => contentCardsModel.ProfileAdCard is IImageContentCard modelCard && modelCard.IsDismissable;

    /// <summary>
    /// A missing card or missing extras yields a new empty dictionary on each read.
    /// </summary>
    public IDictionary<string, string> Extras => contentCardsModel.ProfileAdCard is IImageContentCard modelCard ? modelCard.Extras ?? new Dictionary<string, string>() : new Dictionary<string, string>();

    /// <summary>
    /// Passes the click to whatever card is current, of any card type, and does nothing when there
    /// is none.
    /// </summary>
    public void LogClick() => contentCardsModel.ProfileAdCard?.LogClick();

    public void LogDismissed()
    {
        // no-op
    }

    public void LogImpression() => contentCardsModel.ProfileAdCard?.LogImpression();
    #endregion

    public void OnContentCardsChanged(object sender, PropertyChangedEventArgs e)
    {
        // This notice is the only trigger for a refresh; CardHeight is left for the caller to
        // update through UpdateCardDimensions.
        if (e.PropertyName == nameof(IContentCardsModel.ProfileAdCard))
        {
            UpdateProperties();
            OnPropertyChanged(nameof(ClickUrl));
            OnPropertyChanged(nameof(Id));
            OnPropertyChanged(nameof(ImageUrl));
            OnPropertyChanged(nameof(IsVisible));
        }
    }
}
