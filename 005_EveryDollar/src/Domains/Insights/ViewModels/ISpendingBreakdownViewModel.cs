/*
 * Describes the spending breakdown bar chart, filtered by group and item strings chosen from batch
 * option collections, with an average, axis bounds and step.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Models;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Insights.ViewModels;

public interface ISpendingBreakdownViewModel : INotifyPropertyChanged, IDisposable
{
    bool ShowNoDataMessage { get; }
    bool IsItemSelectionActive { get; }
    /// <summary>
    /// Like the monthly income contract, takes a non-nullable timeframe but exposes a nullable one.
    /// </summary>
    Task SetTimeframeAsync(Timeframe timeframe, CancellationToken cancellationToken = default);
    bool IsVisible { get; }
    string GroupFilter { get; set; }
    string ItemFilter { get; set; }
    BatchObservableCollection<string> GroupOptions { get; }
    BatchObservableCollection<string> ItemOptions { get;  }
    decimal Average { get; }
    decimal MaximumAxisValue { get; }
    decimal MinimumAxisValue { get; }
    decimal MinimumNumericAxisStepValue { get; }
    IEnumerable<BarChartDataMonth> ChartData { get; }
    Timeframe? Timeframe { get; }
}
