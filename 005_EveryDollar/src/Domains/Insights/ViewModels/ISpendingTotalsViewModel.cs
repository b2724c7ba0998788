/*
 * Exposes spending-total chart data for a chosen Timeframe. Callers set the timeframe through a
 * cancellable async call, then read ChartData, TotalExpense, GroupOptions and the visibility
 * flags. Changes are raised through INotifyPropertyChanged, and the view model is released through
 * Dispose.
 */
using System.ComponentModel;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public interface ISpendingTotalsViewModel : INotifyPropertyChanged, IDisposable
{
    Task SetTimeframeAsync(Timeframe timeframe, CancellationToken cancellationToken = default);

    bool IsVisible { get; }
    List<PieChartDataModel> ChartData { get; }
    decimal TotalExpense { get; }
    List<string> GroupOptions { get; }
    string GroupFilter { get; set; }
    Timeframe? Timeframe { get; }
    bool ShowNoDataMessage { get;}
}
