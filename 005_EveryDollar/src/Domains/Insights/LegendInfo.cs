/*
 * Pairs a display color with a name for one legend entry.
 */
namespace EveryDollar.Domains.Insights;

public class LegendInfo
{
    public required Color Color { get; init; }
    public required string Name { get; init; }
}
