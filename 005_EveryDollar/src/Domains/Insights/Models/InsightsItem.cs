
/*
 * Immutable label and amount pair that the insights mapping builds for income and group items.
 */
namespace EveryDollar.Domains.Insights.Models;

public record InsightsItem(string Label, decimal Total) : IInsightsItem;
