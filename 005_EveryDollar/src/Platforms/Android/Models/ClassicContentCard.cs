/*
 * Wraps an SDK text announcement or short news card behind IClassicContentCard. Title,
 * Description, CtaText and ImageUrl are copied once at construction. The other values are read
 * live from the wrapped card. The log methods write Viewed or Dismissed back to that card and
 * raise PropertyChanged.
 */
using System.ComponentModel;
using Com.Braze.Models.Cards;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Platforms.Android.Models;

public class ClassicContentCard : IClassicContentCard
{
    private readonly Card _card;

    /// <summary>
    /// Leaves Title, Description, CtaText and ImageUrl null; the typed constructors chain here and
    /// then fill them in.
    /// </summary>
    public ClassicContentCard(Card card)
    {
        _card = card;
    }

    /// <summary>
    /// A text announcement supplies no image, so ImageUrl stays null here; CtaText comes from the
    /// card's Domain.
    /// </summary>
    public ClassicContentCard(TextAnnouncementCard textAnnouncementCard) : this((Card)textAnnouncementCard)
    {
        Title = textAnnouncementCard.Title;
        CtaText = textAnnouncementCard.Domain;
        Description = textAnnouncementCard.Description;
    }

    public ClassicContentCard(ShortNewsCard shortNewsCard) : this((Card)shortNewsCard)
    {
        Title = shortNewsCard.Title;
        Description = shortNewsCard.Description;
        CtaText = shortNewsCard.Domain;
        ImageUrl = shortNewsCard.ImageUrl;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public IDictionary<string, string> Extras => _card.Extras;
    public string Id => _card.Id;
    public string ClickUrl => _card.Url;

    /// <summary>
    /// Gives an empty string when Extras is null or has no FeedId entry.
    /// </summary>
    public string FeedId => _card.Extras?.TryGetValue("FeedId", out var feedId) == true ? feedId : string.Empty;

    public string? ImageUrl { get; }
    public bool IsViewed => _card.Viewed;
    public bool IsDismissable => _card.DismissibleByUser;
    public bool IsPinned => _card.Pinned;
    public bool IsDismissed => _card.Dismissed;
    public bool OpenUrlInInsideApp => _card.OpenUriInWebView;
    /// <summary>
    /// Converts Unix seconds to UTC, so 3600 maps to 1970-01-01 01:00 UTC.
    /// </summary>
    public DateTime CreatedAt => DateTime.UnixEpoch.AddSeconds(_card.Created);
    public DateTime ExpiresAt => DateTime.UnixEpoch.AddSeconds(_card.ExpiresAt);

    public string? Title { get; }
    public string? Description { get; }
    public string? CtaText { get; }

    public void LogImpression()
    {
        _card.LogImpression();
        _card.Viewed = true;
        OnPropertyChanged(nameof(IsViewed));
    }

    public void LogClick()
    {
        _card.LogClick();
    }

    public void LogDismissed()
    {
        // Only the local flag is set and announced; this method makes no SDK logging call.
        _card.Dismissed = true;
        OnPropertyChanged(nameof(IsDismissed));
    }

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
