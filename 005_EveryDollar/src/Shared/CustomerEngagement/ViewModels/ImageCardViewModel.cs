/*
 * Wraps an image card for binding and settles its display aspect ratio once, in the constructor.
 * The ratio comes from the card first, then from an "aspectRatio" entry in its extras, then from a
 * 0.75 default. ImageUrl is copied from the card at construction and can later be replaced through
 * a setter that raises PropertyChanged.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.CustomerEngagement.Extensions;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public class ImageCardViewModel : ObservableObject, ITappableCardViewModel
{
    /// <summary>
    /// Used when neither the card nor its extras give a nonzero ratio; 0.75 means the width is
    /// three quarters of the height.
    /// </summary>
    private const double DefaultImageAspectRatio = 0.75;
    
    private readonly IImageContentCard imageContentCard;
    private bool isViewed;
    private string imageUrl;

    public ImageCardViewModel(IImageContentCard imageContentCard)
    {
        this.imageContentCard = imageContentCard;
        IsViewed = this.imageContentCard.IsViewed;
        ImageAspectRatio = DetermineImageAspectRatio(imageContentCard);
        imageUrl = this.imageContentCard.ImageUrl ?? string.Empty;
    }
    
    public string Id => imageContentCard.Id ?? string.Empty;
    
    public string ClickUrl => imageContentCard.ClickUrl ?? string.Empty;

    /// <summary>
    /// Starts as the card's URL, or empty; setting it does not change the card.
    /// </summary>
    public string ImageUrl { get => imageUrl; set => SetProperty(ref imageUrl, value); }
    
    public bool IsViewed { get => isViewed; private set => SetProperty(ref isViewed, value); }

    public IDictionary<string, string> Extras => imageContentCard.Extras ??
                                                 new Dictionary<string, string>();

    public bool IsDismissable => imageContentCard.IsDismissable;
    
    public bool OpenUrlInInsideApp => imageContentCard.OpenUrlInInsideApp;
    
    public double ImageAspectRatio { get; }

    public void LogImpression()
    {
        // Read before the impression is passed on, so it holds the card's earlier value.
        IsViewed = imageContentCard.IsViewed;
        imageContentCard.LogImpression();
    }

    public void LogClick() => imageContentCard.LogClick();

    public void LogDismissed() => imageContentCard.LogDismissed();
    
    /// <summary>
    /// Zero means unset at each step. With a card ratio of 0 and extras {aspectRatio: "4:3"} the
    /// result is 1.333, while "4:0" or a missing key give 0.75.
    /// </summary>
    private static double DetermineImageAspectRatio(IImageContentCard imageContentCard)
    {
        if (imageContentCard.ImageAspectRatio != 0)
        {
            return imageContentCard.ImageAspectRatio;
        }

        // check modelCard.Extras["aspectRatio"]
        if (imageContentCard.Extras != null && imageContentCard.Extras.TryGetValue("aspectRatio", out var aspectRatioString))
        {
            var aspectRatio = aspectRatioString.ToAspectRatio();
            if (aspectRatio != 0)
            {
                return aspectRatio;
            }
            return DefaultImageAspectRatio;
        }

        return DefaultImageAspectRatio;
    }
}
