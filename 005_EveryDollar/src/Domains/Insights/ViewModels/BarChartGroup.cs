/*
 * Holds a named bar chart group, its total and its items.
 */
namespace EveryDollar.Domains.Insights.ViewModels;

public record BarChartGroup()
{
    public string Name { get; init; } = null!;

    public decimal Total { get; init; }

    public List<BarChartGroupItem> Items { get; init; } = new();
}
