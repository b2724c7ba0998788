/*
 * Describes one learn video as read from JSON. Its strings are fixed once Json.NET calls the
 * annotated constructor, and IsCompleted stays settable for stored progress.
 */
namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LearnVideoProperties
    {
        [Newtonsoft.Json.JsonConstructor]
        public LearnVideoProperties(
            string assetId,
            string videoSource,
            string imageSource,
            string title,
            string durationInMinutes,
            string groupName)
        {
            this.AssetId = assetId;
            this.VideoSource = videoSource;
            this.ImageSource = imageSource;
            this.Title = title;
            this.DurationInMinutes = durationInMinutes;
            this.GroupName = groupName;
        }

        public string AssetId { get; }

        public string VideoSource { get; }

        public string ImageSource { get; }

        public string Title { get; }

        /// <summary>
        /// The duration is kept as the raw string from JSON and is never parsed into a number.
        /// </summary>
        public string DurationInMinutes { get; }

        public string GroupName { get; }

        /// <summary>
        /// This flag is not part of the JSON constructor. It stays false until LearnRepository sets
        /// it from the completed IDs.
        /// </summary>
        public bool IsCompleted { get; set; }
    }
}
