/*
 * Wraps an SDK image-only card behind IImageContentCard and reads its state live on each access.
 * LogImpression and LogDismissed update the wrapped card's Viewed or Dismissed flag and raise
 * PropertyChanged. Dispose clears every subscriber.
 */
using System.ComponentModel;
using Com.Braze.Models.Cards;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Platforms.Android.Models;

public class ImageContentCard : IImageContentCard
{
    private readonly ImageOnlyCard _imageOnlyCard;

    public ImageContentCard(ImageOnlyCard bannerImageCard)
    {
        _imageOnlyCard = bannerImageCard;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Id => _imageOnlyCard.Id;
    public string ClickUrl => _imageOnlyCard.Url;
        
    /// <summary>
    /// A null Extras or a missing FeedId key both give an empty string.
    /// </summary>
    public string FeedId => _imageOnlyCard.Extras?.TryGetValue("FeedId", out var feedId) == true ? feedId : string.Empty;
        
    public IDictionary<string, string> Extras => _imageOnlyCard.Extras;

    public string ImageUrl => _imageOnlyCard.ImageUrl;
    public bool IsViewed => _imageOnlyCard.Viewed;
    public bool IsDismissable => _imageOnlyCard.DismissibleByUser;
    public bool IsPinned => _imageOnlyCard.Pinned;
    public bool IsDismissed => _imageOnlyCard.Dismissed;
    public bool OpenUrlInInsideApp => _imageOnlyCard.OpenUriInWebView;
    /// <summary>
    /// Unix seconds are converted to a UTC DateTime, so 0 gives the epoch itself.
    /// </summary>
    public DateTime CreatedAt => DateTime.UnixEpoch.AddSeconds(_imageOnlyCard.Created);
    public DateTime ExpiresAt => DateTime.UnixEpoch.AddSeconds(_imageOnlyCard.ExpiresAt);

    /// <summary>
    /// The ratio is read from the card itself, unlike the captioned card's fixed 1.6.
    /// </summary>
    public double ImageAspectRatio => _imageOnlyCard.AspectRatio;

    public void LogImpression()
    {
        _imageOnlyCard.LogImpression();
        // Viewed is set after logging so that IsViewed already reads true for the listeners
        // notified next.
        _imageOnlyCard.Viewed = true;
        OnPropertyChanged(nameof(IsViewed));
    }

    public void LogClick()
    {
        // Only logs the click; no local state changes and no notification is raised.
        _imageOnlyCard.LogClick();
    }
        
    public void LogDismissed()
    {
        _imageOnlyCard.Dismissed = true;
        OnPropertyChanged(nameof(IsDismissed));
    }

    public void Dispose()
    {
        PropertyChanged = null;
    }
        
    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
