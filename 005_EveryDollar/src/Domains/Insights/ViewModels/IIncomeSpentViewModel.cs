/*
 * Describes the income-versus-spent chart: totals, averages, a line series for each, labels for
 * the average lines, and numeric axis bounds and step. The nullable timeframe is set
 * asynchronously.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public interface IIncomeSpentViewModel : INotifyPropertyChanged, IDisposable
{
    Task SetTimeFrameAsync(Timeframe? requestedTimeframe, CancellationToken cancellationToken = default);
    bool ShowNoDataMessage { get; }
    bool IsVisible { get; }
    decimal TotalIncome { get; }
    decimal TotalSpent { get; }
    decimal AverageSpent { get; }
    decimal AverageIncome { get; }
    IEnumerable<LineChartData> IncomeChartData { get; }
    IEnumerable<LineChartData> SpentChartData { get; }
    String AverageIncomeLineText { get; }
    String AverageSpentLineText { get; }
    /// <summary>
    /// The minimum, maximum and minimum step values together give the numeric axis range for the
    /// chart.
    /// </summary>
    decimal MinimumNumericAxisValue { get; }
    decimal MaximumNumericAxisValue { get; }
    decimal MinimumNumericAxisStepValue { get; }
    Timeframe? Timeframe { get; }
}
