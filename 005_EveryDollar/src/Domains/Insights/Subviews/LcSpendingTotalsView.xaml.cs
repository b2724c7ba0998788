/*
 * Shows spending totals as a donut chart with a legend. The constructor gets the view model from
 * the service provider, makes it the binding context and subscribes to its PropertyChanged event.
 * When the view model's Timeframe or ChartData changes, the view raises change notifications for
 * SelectedTimeframe, Series and Legend, which rebuild their values from the view model each time
 * they are read. A picker selection is turned into a timeframe and passed to the view model, which
 * reloads.
 */
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.Extensions;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using EveryDollar.Domains.Insights.Controls;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Insights.Subviews;

public partial class LcSpendingTotalsView : LcSubviewBase
{
    private readonly ISpendingTotalsViewModel _viewModel;
    
    public LcSpendingTotalsView()
    {
        _viewModel = Startup.ServiceProvider.GetRequiredService<ISpendingTotalsViewModel>();
        // The binding context is set before InitializeComponent so the XAML bindings resolve
        // against the view model as they load.
        BindingContext = _viewModel;
        InitializeComponent();
        _viewModel.PropertyChanged += OnViewModelPropertyChanged;
    }
    
    /// <summary>
    /// A null timeframe counts as YearToDate. The first matching dictionary key is returned, or an
    /// empty string if no entry has that value.
    /// </summary>
    public override string SelectedTimeframe =>
        TimeframesDictionary.ContainsValue(_viewModel.Timeframe ?? Timeframe.YearToDate)
            ? TimeframesDictionary.First(x => x.Value == (_viewModel.Timeframe ?? Timeframe.YearToDate)).Key
            : string.Empty;
    
    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ISpendingTotalsViewModel.Timeframe):
                OnPropertyChanged(nameof(SelectedTimeframe));
                break;
            case nameof(ISpendingTotalsViewModel.ChartData):
                OnPropertyChanged(nameof(Series));
                OnPropertyChanged(nameof(Legend));
                break;
        }
    }

    private async void OnTimeframeSelectionChanged(object? sender, InsightsPickerSelectionChangedEventArgs e)
    {
        // Selections that are not strings, or keys not in the dictionary, are ignored.
        if (e.NewSelection is not string key || !TimeframesDictionary.TryGetValue(key, out var timeframe))
            return;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await _viewModel.SetTimeframeAsync(timeframe);
        });
    }

    public override IEnumerable<ISeries> Series => GetSeries();
    public override IEnumerable<LegendInfo> Legend => GetLegend();

    private IEnumerable<ISeries> GetSeries()
    {
        // Each category becomes its own slice holding a single value. Index i picks the colour, so
        // a slice and the legend entry at the same position share a colour.
        return _viewModel.ChartData.Select((d, i) => new PieSeries<decimal>
        {
            Values = [d.Amount],
            Name = d.Category,
            InnerRadius = 50,
            Fill = GetChartColor(i).ToSolidColorPaint()
        }).ToList();
    }

    private IEnumerable<LegendInfo> GetLegend()
    {
        // Uses the same order and index as GetSeries, so each legend entry matches its slice.
        return _viewModel.ChartData
            .Select((d, i) => new LegendInfo { Name = d.Category, Color = GetChartColor(i)}).ToList();
    }
}
