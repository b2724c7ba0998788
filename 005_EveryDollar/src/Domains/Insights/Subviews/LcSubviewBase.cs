/*
 * Abstract base for LiveCharts chart views in the insights area. It supplies the timeframe
 * choices, chart colours, legend text paint and default axis and visual-element properties that
 * subclasses override.
 */
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using Microsoft.Maui.Graphics.Skia;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using SkiaSharp;
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.ViewModels;

namespace EveryDollar.Domains.Insights.Subviews;

public abstract class LcSubviewBase : ContentView
{
    /// <summary>
    /// Maps the labels shown to the user to timeframes; the previous-year label is the prior year's
    /// number, fixed when the type is first initialized.
    /// </summary>
    protected static readonly Dictionary<string, Timeframe> TimeframesDictionary = new()
    {
        { "Year to Date", Timeframe.YearToDate },
        { "Past 3 Months", Timeframe.PastThreeMonths },
        { "Past 6 Months", Timeframe.PastSixMonths },
        { "Past 9 Months", Timeframe.PastNineMonths },
        { "Past 12 Months", Timeframe.PastTwelveMonths },
        { (DateTime.Now.Year - 1).ToString(), Timeframe.PreviousYear }
    };

    protected const int AverageLineZIndex = 10050;
    protected const int AverageLineMinStepAmountSizingBreakpoint = 500;
    public abstract string SelectedTimeframe { get; }

    public List<string> Timeframes { get; } = TimeframesDictionary.Keys.ToList();

    public abstract IEnumerable<ISeries> Series { get; }
    public abstract IEnumerable<LegendInfo> Legend { get; }
    public int TextSize => 11;

    protected static Microsoft.Maui.Graphics.Color GetChartColor(int index)
    {
        if (Application.Current!.Resources["InsightsChartColors"] is List<Microsoft.Maui.Graphics.Color> chartColors)
        {
            // Colours cycle through the resource list: with five colours, index 7 gives 7 % 5 = 2,
            // and a negative index takes the first colour.
            return index < 0 ? chartColors[0] : chartColors[index % chartColors.Count];
        }
        // Falls back to black when the resource is absent or is not a colour list.
        return Microsoft.Maui.Graphics.Colors.Black;
    }

    /// <summary>
    /// A new paint is built on each read and is drawn just above the average line's z-index.
    /// </summary>
    public SolidColorPaint LegendTextPaint => new(RdsColors.BlackDim.ToColor().AsSKColor()) { SKTypeface = SKTypeface.FromFamilyName("Gibson"), ZIndex = AverageLineZIndex + 1 };

    public virtual IEnumerable<Axis> XAxes { get; }
    public virtual IEnumerable<Axis> YAxes { get; }
    public virtual IEnumerable<LiveChartsCore.Kernel.ChartElement> VisualElements { get; }
}
