/*
 * Wraps an SDK captioned image card so shared code can use it through ICaptionedImageContentCard.
 * Most values are read live from the wrapped card on each access. The log methods write Viewed or
 * Dismissed back onto that card and raise PropertyChanged so that bound views refresh.
 */
using System.ComponentModel;
using Com.Braze.Models.Cards;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Platforms.Android.Models;

public class CaptionedImageContentCard : ICaptionedImageContentCard
{
    private readonly CaptionedImageCard _captionedImageCard;

    public CaptionedImageContentCard(CaptionedImageCard captionedImageCard)
    {
        _captionedImageCard = captionedImageCard;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public IDictionary<string, string> Extras => _captionedImageCard.Extras;
    public string Id => _captionedImageCard.Id;
    public string ClickUrl => _captionedImageCard.Url;

    /// <summary>
    /// Gives an empty string when Extras is null or has no FeedId key, because the null-conditional
    /// result is then not equal to true.
    /// </summary>
    public string FeedId => _captionedImageCard.Extras?.TryGetValue("FeedId", out var feedId) == true ? feedId : string.Empty;

    public string ImageUrl => _captionedImageCard.ImageUrl;
    public bool IsViewed => _captionedImageCard.Viewed;
    public bool IsDismissable => _captionedImageCard.DismissibleByUser;
    public bool IsPinned => _captionedImageCard.Pinned;
    public bool IsDismissed => _captionedImageCard.Dismissed;
    public bool OpenUrlInInsideApp => _captionedImageCard.OpenUriInWebView;
    /// <summary>
    /// Created and ExpiresAt hold Unix seconds, so 86400 becomes 1970-01-02 00:00 UTC.
    /// </summary>
    public DateTime CreatedAt => DateTime.UnixEpoch.AddSeconds(_captionedImageCard.Created);
    public DateTime ExpiresAt => DateTime.UnixEpoch.AddSeconds(_captionedImageCard.ExpiresAt);

    /// <summary>
    /// This is a fixed value, not read from the wrapped card.
    /// </summary>
    public double ImageAspectRatio => 1.6;
    public string Title => _captionedImageCard.Title;
    public string Description => _captionedImageCard.Description;
    public string CtaText => _captionedImageCard.Domain;

    public void LogImpression()
    {
        _captionedImageCard.LogImpression();
        // Viewed is set after logging so that IsViewed already reads true when listeners get the
        // notification below.
        _captionedImageCard.Viewed = true;
        OnPropertyChanged(nameof(IsViewed));
    }

    public void LogClick()
    {
        _captionedImageCard.LogClick();
    }
        
    public void LogDismissed()
    {
        _captionedImageCard.Dismissed = true;
        OnPropertyChanged(nameof(IsDismissed));
    }

    public void Dispose()
    {
        // Drops every subscriber, so the card no longer holds references to them.
        PropertyChanged = null;
    }
        
    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
