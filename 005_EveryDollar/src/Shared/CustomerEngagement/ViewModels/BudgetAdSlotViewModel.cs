/*
 * Exposes the budget ad content card to bindings as an image slot that is shown only when the card
 * has an image with an aspect ratio near 3.2. The constructor subscribes to the card model and
 * reads its state at once, and the state is read again whenever the model reports a new budget ad
 * card. Dispose detaches that subscription. Tap, dismiss and extras values are read live from the
 * current card, and the host view sizes the slot through UpdateCardDimensions.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public sealed class BudgetAdSlotViewModel : ObservableObject, ITappableCardViewModel, IContentCardViewModel, IDisposable
{
    private readonly IContentCardsModel contentCardsModel;
    /// <summary>
    /// Small slack added to the 0.1 tolerance so that a ratio landing exactly on the boundary is
    /// not rejected by floating-point rounding.
    /// </summary>
    private const double Epsilon = 1e-10;
    private double cardWidth;
    private double cardHeight;
    private bool isVisible;
    private string imageUrl = string.Empty;

    public BudgetAdSlotViewModel(IContentCardsModel contentCardsModel)
    {
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += this.OnContentCardsChanged;
        UpdateProperties();
    }

    public string ImageUrl
    {
        get => this.imageUrl;
        set => SetProperty(ref this.imageUrl, value);
    }

    public double CardWidth
    {
        get => this.cardWidth;
        set => SetProperty(ref this.cardWidth, value);
    }

    public double CardHeight
    {
        get => this.cardHeight;
        set => SetProperty(ref this.cardHeight, value);
    }

    public bool IsVisible
    {
        get => this.isVisible;
        set => SetProperty(ref this.isVisible, value);
    }

    public void UpdateProperties()
    {
        var budgetAdCard = this.contentCardsModel.BudgetAdCard;
        if (budgetAdCard is IImageContentCard imageCard)
        {
            this.ImageUrl = imageCard.ImageUrl ?? string.Empty;
            var aspectRatio = imageCard.ImageAspectRatio;
            // Accepts ratios from 3.1 to 3.3, so a ratio of 3.25 shows the slot and 3.35 hides it.
            this.IsVisible = Math.Abs(aspectRatio - 3.2) <= 0.1 + Epsilon;
        }
        else
        {
            // A missing card, or a card without an image, hides the slot but leaves the previous
            // ImageUrl in place.
            this.IsVisible = false;
        }
    }

    /// <summary>
    /// Height uses the same 3.2 ratio as the visibility check, so a target width of 320 gives a
    /// height of 100. A hidden slot collapses to zero height, so IsVisible must already be current
    /// when this is called.
    /// </summary>
    public void UpdateCardDimensions(double targetWidth)
    {
        this.CardWidth = targetWidth;
        if (this.IsVisible)
        {
            this.CardHeight = targetWidth / 3.2;
        }
        else
        {
            this.CardHeight = 0;
        }
    }

    #region ITappableCardViewModel

    public string ClickUrl => (this.contentCardsModel.BudgetAdCard as IImageContentCard)?.ClickUrl ?? string.Empty;

    public string Id => (this.contentCardsModel.BudgetAdCard as IImageContentCard)?.Id ?? string.Empty;

    public bool OpenUrlInInsideApp => (this.contentCardsModel.BudgetAdCard as IImageContentCard)?.OpenUrlInInsideApp ?? false;

    #endregion

    public void Dispose()
    {
        this.contentCardsModel.PropertyChanged -= OnContentCardsChanged;
    }

    #region IContentCardViewModel

    public bool IsDismissable => (this.contentCardsModel.BudgetAdCard as IImageContentCard)?.IsDismissable ?? false;

    public IDictionary<string, string> Extras => (this.contentCardsModel.BudgetAdCard as IImageContentCard)?.Extras ?? new Dictionary<string, string>();

    public void LogClick()
    {
        this.contentCardsModel.BudgetAdCard?.LogClick();
    }

    public void LogDismissed()
    {
        // no limit on dismissals for this ad slot, don't log
    }

    public void LogImpression()
    {
        this.contentCardsModel.BudgetAdCard?.LogImpression();
    }

    #endregion

    /// <summary>
    /// Only a change to the budget ad card is handled here. After the image state is refreshed, the
    /// pass-through tap properties are re-announced because they have no backing field to raise
    /// their own change.
    /// </summary>
    public void OnContentCardsChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IContentCardsModel.BudgetAdCard))
        {
            UpdateProperties();
            this.OnPropertyChanged(nameof(ClickUrl));
            this.OnPropertyChanged(nameof(Id));
            this.OnPropertyChanged(nameof(ImageUrl));
            this.OnPropertyChanged(nameof(IsVisible));
        }
    }
}
