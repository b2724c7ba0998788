/*
 * Turns an injected view model's ChartData periods into a stacked-column spending chart, with
 * series, legend entries, x-axis labels, a currency y axis and a dashed average line with a label.
 * Each chart property rebuilds its value on every get, so when the view model reports a ChartData
 * change the view raises change notifications for all of them and the bindings read fresh values.
 * A Timeframe change only refreshes the picker's selected label. When more than one distinct group
 * name appears, each group becomes one stacked series; otherwise the items of the single group
 * become the series. The legend follows the same branching, order and color indices, so its colors
 * match the columns.
 */
using CommunityToolkit.Maui.Converters;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Controls;
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using LiveChartsCore.SkiaSharpView.VisualElements;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics.Skia;
using Lorrivik.DesignSystem.Mobile.Symbols;
using SkiaSharp;
using System.ComponentModel;
using DesignSystemExtensions = Lorrivik.DesignSystem.Mobile.Extensions.SymbolsExtensions;

namespace EveryDollar.Domains.Insights.Subviews;

/// <summary>
/// Spending breakdown view
/// </summary>
public partial class LcSpendingBreakdownView : LcSubviewBase
{
    /// <summary>
    /// Resolved from the static service provider when the field is initialized, so that provider
    /// must already be built before the view is constructed.
    /// </summary>
    readonly ISpendingBreakdownViewModel viewModel = Startup.ServiceProvider.GetRequiredService<ISpendingBreakdownViewModel>();

    /// <summary>
    /// Spending breakdown view constructor
    /// </summary>
    public LcSpendingBreakdownView()
    {
        // The binding context is assigned before InitializeComponent, so the XAML bindings have
        // the view model when they are first created.
        BindingContext = viewModel;
        InitializeComponent();
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
    }

    /// <summary>
    /// Selected timeframe
    /// </summary>
    public override string SelectedTimeframe =>
        TimeframesDictionary.ContainsValue(viewModel.Timeframe ?? Timeframe.YearToDate)
            ? TimeframesDictionary.First(x => x.Value == (viewModel.Timeframe ?? Timeframe.YearToDate)).Key
            : string.Empty;

    /// <summary>
    /// Chart series data
    /// </summary>
    public override IEnumerable<ISeries> Series => GetSeries();

    /// <summary>
    /// Chart legend info
    /// </summary>
    public override IEnumerable<LegendInfo> Legend => GetLegend();

    /// <summary>
    /// Chart x axes
    /// </summary>
    public override IEnumerable<LiveChartsCore.SkiaSharpView.Axis> XAxes => GetXAxes();

    /// <summary>
    /// Chart y axes
    /// </summary>
    public override IEnumerable<LiveChartsCore.SkiaSharpView.Axis> YAxes => GetYAxes();

    /// <summary>
    /// Chart visual elements
    /// </summary>
    public override IEnumerable<ChartElement> VisualElements => GetAverageLine();

    /// <summary>
    /// React to view model property changes that may require notifying the view
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">Event info</param>
    void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(viewModel.Timeframe))
        {
            // Only the picker label depends on Timeframe, so the chart properties are not
            // re-raised here.
            OnPropertyChanged(nameof(SelectedTimeframe));
        }

        if (e.PropertyName == nameof(viewModel.ChartData))
        {
            // Each of these getters builds new objects from the current ChartData, so raising them
            // makes the chart rebuild its axes, series, legend and average line against the new
            // data.
            OnPropertyChanged(nameof(XAxes));
            OnPropertyChanged(nameof(YAxes));
            OnPropertyChanged(nameof(Series));
            OnPropertyChanged(nameof(Legend));
            OnPropertyChanged(nameof(VisualElements));
        }
    }

    /// <summary>
    /// Handle timeframe options selection changed event
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">Event info</param>
    async void OnTimeframeSelectionChanged(object? sender, InsightsPickerSelectionChangedEventArgs e)
    {
        // Non-string selections and labels missing from TimeframesDictionary are ignored, so only
        // known timeframes reach the view model.
        if (e.NewSelection is not string selection) return;
        if (!TimeframesDictionary.TryGetValue(selection, out var timeframe)) return;

        // The call is awaited inside the shared error handler, so the handler covers the whole
        // asynchronous timeframe change.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() =>
            viewModel.SetTimeframeAsync(timeframe));
    }

    List<StackedColumnSeries<decimal>> GetSeries()
    {
        var seriesList = new List<StackedColumnSeries<decimal>>();
        var groupNames = GetDistinctGroupNames();

        // Example: groups "Food" and "Home" give two group series. A lone group "Food" with items
        // "Groceries" and "Dining" gives two item series instead.
        if (groupNames.Count > 1)
        {
            AddGroupSeries(seriesList, groupNames);
        }
        else
        {
            var itemNames = GetDistinctItemNames();
            // With no groups at all, an empty series list is returned. With exactly one group,
            // every item name belongs to that group.
            if (groupNames.Count == 0) return seriesList;
            AddItemSeries(seriesList, groupNames[0], itemNames);
        }

        return seriesList;
    }

    List<string> GetDistinctGroupNames()
    {
        // GroupBy and Key give each period's distinct group names, and the outer Distinct merges
        // them in first-seen order. That order sets the color index of each series.
        return viewModel.ChartData
            .SelectMany(d => d.Groups.GroupBy(g => g.Name).Select(g => g.Key))
            .Distinct()
            .ToList();
    }

    List<string> GetDistinctItemNames()
    {
        return viewModel.ChartData
            .SelectMany(d => d.Groups.SelectMany(g => g.Items.Select(i => i.Name)))
            .Distinct()
            .ToList();
    }

    void AddGroupSeries(
        List<StackedColumnSeries<decimal>> seriesList,
        List<string> groupNames)
    {
        for (var i = 0; i < groupNames.Count; i++)
        {
            var groupName = groupNames[i];

            // Yields one value per ChartData entry, in the same order as the x-axis labels. A
            // period without the group sums to 0. Example: Jan {Food 100, Food 50} and Feb {} give
            // [150, 0].
            var seriesValues = viewModel.ChartData
                .Select(d => d.Groups
                    .Where(g => g.Name == groupName)
                    .Sum(g => g.Total))
                .ToList();

            // The color index i matches the one GetLegend assigns to the same name.
            seriesList.Add(new StackedColumnSeries<decimal>
            {
                Fill = GetChartColor(i).ToSolidColorPaint(),
                Name = groupName,
                Values = seriesValues,
            });
        }
    }

    void AddItemSeries(List<StackedColumnSeries<decimal>> seriesList, string groupName, List<string> itemNames)
    {
        for (var i = 0; i < itemNames.Count; i++)
        {
            var itemName = itemNames[i];

            // Example for item "Groceries" in group "Food": Jan with Groceries 80 and 20 and Feb
            // with none give [100, 0].
            var seriesValues = viewModel.ChartData
                .Select(month => month.Groups
                    .Where(g => g.Name == groupName)
                    .SelectMany(g => g.Items.Where(item => item.Name == itemName))
                    .Sum(item => item.Amount))
                .ToList();

            seriesList.Add(new StackedColumnSeries<decimal>
            {
                Fill = GetChartColor(i).ToSolidColorPaint(),
                Name = itemName,
                Values = seriesValues,
            });
        }
    }

    List<LegendInfo> GetLegend()
    {
        List<LegendInfo> legend = [];
        var legendItems = viewModel.ChartData
            .SelectMany(d => d.Groups.GroupBy(g => g.Name).Select(g => g.Key)).Distinct().ToList();

        // This mirrors the branching in GetSeries, so the legend order and colors match the
        // series. With no groups, the else branch finds no items and the legend stays empty.
        if (legendItems.Count > 1)
        {
            for (var i = 0; i < legendItems.Count; i++)
            {
                var item = legendItems[i];
                legend.Add(new LegendInfo() { Name = item, Color = GetChartColor(i) });
            }
        }
        else
        {
            var names = viewModel.ChartData
                .SelectMany(d => d.Groups.SelectMany(g => g.Items.Select(i => i.Name))).Distinct().ToList();

            for (var i = 0; i < names.Count; i++)
            {
                var item = names[i];
                legend.Add(new LegendInfo() { Name = item, Color = GetChartColor(i) });
            }
        }

        return legend;
    }

    IEnumerable<LiveChartsCore.SkiaSharpView.Axis> GetXAxes()
    {
        return new[]
        {
            new LiveChartsCore.SkiaSharpView.Axis
            {
                TextSize = TextSize,
                Labels = viewModel.ChartData.Select(d => d.Name).ToList()
            }
        };
    }

    IEnumerable<LiveChartsCore.SkiaSharpView.Axis> GetYAxes()
    {
        return new[]
        {
            new LiveChartsCore.SkiaSharpView.Axis
            {
                // Because ForceStepToMin is set, ticks are spaced exactly at the view model's
                // minimum step. The view model's limits fix the visible range.
                TextSize = TextSize,
                Labeler = LiveChartsCore.Labelers.Currency,
                MinStep = (double)viewModel.MinimumNumericAxisStepValue,
                ForceStepToMin = true,
                MinLimit = (double)viewModel.MinimumAxisValue,
                MaxLimit = (double)viewModel.MaximumAxisValue
            }
        };
    }

    IEnumerable<ChartElement> GetAverageLine()
    {
        // Example: a minimum of -500 and a maximum of 2000 give a height of 2500 chart units.
        var totalLineHeight = (double)(Math.Abs(viewModel.MinimumAxisValue) + Math.Abs(viewModel.MaximumAxisValue));

        // The position and size are in chart value units. With 6 periods the rectangle runs from X
        // -1 over a width of 7 and spans column indices 0 to 5. A dashed stroke with round caps
        // and a pattern of 1 on, 6 off draws the line.
        var averageLine = new GeometryVisual<RectangleGeometry>
        {
            X = -1,
            Y = (float)viewModel.Average,
            LocationUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
            Width = viewModel.ChartData.Count() + 1,
            Height = totalLineHeight,
            SizeUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
            Stroke = new SolidColorPaint()
            {
                Color = DesignSystemExtensions.ToColor(RdsColors.Shared_Stroke_1).AsSKColor(),
                StrokeCap = SKStrokeCap.Round,
                StrokeThickness = 2,
                PathEffect = new DashEffect([1, 6]),
                ZIndex = 10050,
            }
        };

        // Example: an average of 1200 with a step of 500 places the label at Y 1275, which is 15%
        // of a step above the line. X -0.5 puts it left of the first column, and ClipMode.None
        // keeps it from being clipped.
        var averageText = new LabelVisual
        {
            ClippingMode = LiveChartsCore.Measure.ClipMode.None,
            Text = $"{viewModel.Average.ToWholeDollarCurrencyString()} (avg)",
            X = -.5,
            Y = (double)viewModel.Average + ((double)viewModel.MinimumNumericAxisStepValue * .15), // Data unit - Add small space to move label up away from linear
            LocationUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
            BackgroundColor = DesignSystemExtensions.ToColor(RdsColors.Shared_Stroke_1).AsSKColor().AsLvcColor(),
            Paint = new SolidColorPaint(DesignSystemExtensions.ToColor(RdsColors.Ui_Foreground_2).AsSKColor())
            {
                SKTypeface = SKTypeface.FromFamilyName("Gibson", SKFontStyleWeight.SemiBold, SKFontStyleWidth.Normal,
                    SKFontStyleSlant.Upright),
                ZIndex = 10050,
            },
            TextSize = 12,
            Padding = new LiveChartsCore.Drawing.Padding(4,0,4,8), // Pix
            HorizontalAlignment = LiveChartsCore.Drawing.Align.Start,
            VerticalAlignment = LiveChartsCore.Drawing.Align.Middle
        };

        // Both paints use ZIndex 10050, so the line and its label draw above the columns.
        return [averageLine, averageText];
    }
}
