/*
 * Holds one month's bar chart data: a display name and its groups, with Groups starting as an
 * empty list unless set.
 */
using System.Collections.Concurrent;
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.Subviews;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace EveryDollar.Domains.Insights.ViewModels;

public record BarChartDataMonth
{
    public string Name { get; init; }

    public List<BarChartGroup> Groups { get; init; } = new();
}
