using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Models;

namespace EveryDollar.Shared.CustomerEngagement.Extensions;

public static class ContentCardModelExtensions
{
    // "ContentFeed" is the same as "AppboyContentCardsFragment.FEED_ID" in Android and "kBNContentCardsControllerDefaultFeedId" in iOS,
    // and contentCardModel.FeedId will return it if the ContentCard did not explicitly define in which feed it should show.
    // We assume until we need to change it that FeedId is optional, but intended by default to be in the "ContentFeed" to keep the number of customizations we need to make in the Braze UI to a minimum.
    // This means that the card will be included in
    // - Any generic or custom implementation of a content card feed designed to run only one feed per app
    // - Our EveryDollar content card feed / inbox

    // Adding a new feed requires supporting that feedId in this extension method, as well as any additional changes you might want to do in Braze.
    public static bool IsIntendedForFeed(this IContentCard contentCardModel, string feedId)
    {
        if (string.IsNullOrEmpty(contentCardModel.FeedId))
        {
            return feedId == "ContentFeed";
        }
        
        return contentCardModel.FeedId == feedId;
    }

    // This method should be used when following:
    // - The content card feed is supposed to one promotional card per feed. In/Braze this is called ImageCard
    // - The card will be shown in the "Home" or the "Profile" tabs, respectively (no scroll behaviour)
    public static bool IsActiveAdCardForFeed(this IContentCard contentCardModel, string feedId)
    {
        if (contentCardModel.FeedId != feedId)
        {
            return false;
        }
        
        return contentCardModel is IImageContentCard;
    }

    // This method should be used when the Content Card Feed does not choose according to either of the following:
    // - The content card feed is supposed to one promotional card per feed. In/Braze this is called ImageCard
    // - The card will be shown in the "Home" or the "Profile" tabs, respectively (no scroll behaviour)
    public static bool IsGuidanceCardForFeed(this IContentCard contentCardModel, string feedId)
    {
        // Unlike ad cards, a card with no feed id counts for "ContentFeed".
        if (!contentCardModel.IsIntendedForFeed(feedId))
        {
            return false;
        }

        return contentCardModel is IClassicContentCard or IImageContentCard;
    }
}
