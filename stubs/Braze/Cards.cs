// Stand-in for the Braze Android SDK binding's content cards (Com.Braze.Models.Cards; not served by
// the registry), written from this project's callers (005 Platforms/Android/Models). A card holds
// what it was made with; viewed and dismissed are kept as set; no Braze server is reachable, so
// logged clicks and impressions are not sent.
namespace Com.Braze.Models.Cards
{
    public class Card
    {
        public string Id { get; init; }

        /// <summary>Unix seconds.</summary>
        public long Created { get; init; }

        /// <summary>Unix seconds.</summary>
        public long ExpiresAt { get; init; }

        public string Url { get; init; }

        public bool OpenUriInWebView { get; init; }

        public IDictionary<string, string> Extras { get; init; } = new Dictionary<string, string>();

        public bool DismissibleByUser { get; init; }

        public bool Pinned { get; init; }

        public bool Viewed { get; set; }

        public bool Dismissed { get; set; }

        public void LogClick()
        {
        }

        public void LogImpression()
        {
        }
    }

    public class CaptionedImageCard : Card
    {
        public string ImageUrl { get; init; }

        public string Title { get; init; }

        public string Description { get; init; }

        public string Domain { get; init; }
    }

    public class ImageOnlyCard : Card
    {
        public string ImageUrl { get; init; }

        /// <summary>Width over height.</summary>
        public float AspectRatio { get; init; }
    }

    public class ShortNewsCard : Card
    {
        public string ImageUrl { get; init; }

        public string Title { get; init; }

        public string Description { get; init; }

        public string Domain { get; init; }
    }

    public class TextAnnouncementCard : Card
    {
        public string Title { get; init; }

        public string Description { get; init; }

        public string Domain { get; init; }
    }
}
