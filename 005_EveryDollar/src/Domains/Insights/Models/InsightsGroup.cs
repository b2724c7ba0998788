/*
 * Immutable record for a labelled group with its total and its items.
 */
using System.Collections.Generic;

namespace EveryDollar.Domains.Insights.Models;

public record InsightsGroup(string Label, decimal Total, IReadOnlyList<IInsightsItem> Items) : IInsightsGroup;
