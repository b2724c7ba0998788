/*
 * Describes an insights group: its label, total and items.
 */
using System.Collections.Generic;

namespace EveryDollar.Domains.Insights.Models;

public interface IInsightsGroup
{
    string Label { get; }
    decimal Total { get; }
    IReadOnlyList<IInsightsItem> Items { get; }
}
