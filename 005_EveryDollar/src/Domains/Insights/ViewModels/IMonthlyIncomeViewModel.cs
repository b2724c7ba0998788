/*
 * Describes the monthly income chart: grouped chart data, the average and its label, axis bounds
 * and step, and a no-data flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public interface IMonthlyIncomeViewModel : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Takes a non-nullable Timeframe, while the Timeframe property it exposes is nullable.
    /// </summary>
    Task SetTimeFrameAsync(Timeframe timeframe, CancellationToken cancellationToken = default);
    bool IsVisible { get; }
    decimal Average { get; }
    IEnumerable<MonthlyIncomeGroup> ChartData { get; }
    string AverageText { get; }
    decimal MinimumNumericAxisValue { get; }
    decimal MaximumNumericAxisValue { get; }
    decimal MinimumNumericAxisStepValue { get; }
    bool ShowNoDataMessage { get; }
    Timeframe? Timeframe { get; }
}
