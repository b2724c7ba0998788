/*
 * Describes a single insights line: its label and total.
 */
namespace EveryDollar.Domains.Insights.Models;

public interface IInsightsItem
{
    string Label { get; }
    decimal Total { get; }
}
