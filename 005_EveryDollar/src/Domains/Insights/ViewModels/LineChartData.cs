/*
 * One point of a monthly line chart series.
 */
namespace EveryDollar.Domains.Insights.ViewModels;

public record LineChartData
{
    public string Month { get; init; } = null!;

    public string SeriesName { get; init; } = null!;

    public decimal Amount { get; init; }
}
