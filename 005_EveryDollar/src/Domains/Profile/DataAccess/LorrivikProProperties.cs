/*
 * Carries one pro entry as Json.NET builds it through the annotated constructor. Every value is
 * read-only after construction.
 */
namespace EveryDollar.Domains.Profile.DataAccess
{
    public class LorrivikProProperties
    {
        [Newtonsoft.Json.JsonConstructor]
        public LorrivikProProperties(
            string groupName,
            string title,
            string description,
            string image,
            string url,
            int groupDisplayOrder,
            string destination,
            string? referrerTrigger = null)
        {
            this.GroupName = groupName;
            this.Title = title;
            this.Description = description;
            this.Image = image;
            this.Url = url;
            this.GroupDisplayOrder = groupDisplayOrder;
            this.Destination = destination;
            // The referrer trigger stays null when the JSON omits it, because its parameter
            // defaults to null.
            this.ReferrerTrigger = referrerTrigger;
        }

        public string GroupName { get; }
        public string Title { get; }
        public string Description { get; }
        public string Image { get; }
        public string Url { get; }
        /// <summary>
        /// The model sorts entries within a group by this value, and an entry with zero counts as
        /// first in LorrivikPro.
        /// </summary>
        public int GroupDisplayOrder { get; }
        public string Destination { get; }
        public string? ReferrerTrigger { get; }
    }
}
