/*
 * Immutable view of one pro entry. Its required members must be set at creation, and IsFirst is
 * true when GroupDisplayOrder is zero.
 */
namespace EveryDollar.Domains.Profile.Models
{
    public record LorrivikPro
    {
        public required string Title { get; init; }
        public required string Description { get; init; }
        public required string Image { get; init; }
        public required string Url { get; init; }
        public required int GroupDisplayOrder { get; init; }
        public bool IsFirst => GroupDisplayOrder == 0;
        public required string Destination { get; init; }
        public string? ReferrerTrigger { get; init; }
    }
}
