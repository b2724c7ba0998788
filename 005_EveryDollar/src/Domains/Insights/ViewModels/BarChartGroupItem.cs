/*
 * A single named amount inside a bar chart group.
 */
namespace EveryDollar.Domains.Insights.ViewModels;

public record BarChartGroupItem
{
    public string Name { get; init; } = null!;

    public decimal Amount { get; init; }
}
