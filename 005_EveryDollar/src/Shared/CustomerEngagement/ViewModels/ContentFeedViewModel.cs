/*
 * Exposes the cards meant for the main content feed as view models and passes on change notices
 * from the card model. Each read of ContentCardViewModels filters the model's list and maps every
 * card to a view model by its interface type. Dispose detaches the handler from the model's
 * PropertyChanged.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Extensions;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public class ContentFeedViewModel : ObservableObject, IContentFeedViewModel
{
    private readonly IContentCardsModel contentCardsModel;
    private const string ContentFeedId = "ContentFeed";

    public ContentFeedViewModel(IContentCardsModel contentCardsModel)
    {
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += OnContentCardsChanged;
    }

    /// <summary>
    /// Select is lazy, so each enumeration builds new view model objects, and their IsViewed state
    /// is not shared between reads.
    /// </summary>
    public IEnumerable<IContentCardViewModel> ContentCardViewModels =>
        contentCardsModel.ContentCards.Where(c => !c.IsDismissed && c.IsIntendedForFeed(ContentFeedId))
            .Select(ConvertToViewModel);

    /// <summary>
    /// Cards with no FeedId count here, since IsIntendedForFeed treats them as belonging to
    /// ContentFeed.
    /// </summary>
    public bool HasContentCards =>
        contentCardsModel.ContentCards.Any(c => c.IsIntendedForFeed(ContentFeedId));

    public void RefreshContentCards() => contentCardsModel.RefreshContentCards();

    public void Dispose() => contentCardsModel.PropertyChanged -= OnContentCardsChanged;
    
    private static IContentCardViewModel ConvertToViewModel(IContentCard contentCard)
    {
        // Captioned cards are tested first, so a card matching both the captioned and the image
        // interface becomes a CaptionedCardViewModel. Any other type is cast to
        // IClassicContentCard, and the cast throws InvalidCastException if the card is not one.
        return contentCard switch
        {
            ICaptionedImageContentCard captionedImageContentCard => new CaptionedCardViewModel(captionedImageContentCard),
            IImageContentCard imageContentCard => new ImageCardViewModel(imageContentCard),
            _ => new ClassicCardViewModel((IClassicContentCard)contentCard)
        };
    }
    
    private void OnContentCardsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only ContentCards notices are passed on; ad card and unread notices from the model are
        // ignored here.
        if (e.PropertyName == nameof(IContentCardsModel.ContentCards))
        {
            OnPropertyChanged(nameof(ContentCardViewModels));
            OnPropertyChanged(nameof(HasContentCards));
        }
    }
}
