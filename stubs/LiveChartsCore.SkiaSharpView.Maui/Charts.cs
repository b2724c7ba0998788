// Stand-in for LiveChartsCore.SkiaSharpView.Maui's chart views (not served): each holds its
// series, axes, visual elements and tooltip for the chart core; it draws nothing beyond what
// MAUI's GraphicsView gives.
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsCore.SkiaSharpView.Maui;

public class CartesianChart : GraphicsView
{
    public static readonly BindableProperty SeriesProperty =
        BindableProperty.Create(nameof(Series), typeof(IEnumerable<ISeries>), typeof(CartesianChart));

    /// <summary>
    /// No default axis and no change handler are given, so XAxes and YAxes stay null until set and
    /// setting them redraws nothing; LiveCharts gives each one default axis and updates the chart
    /// on change.
    /// </summary>
    public static readonly BindableProperty XAxesProperty =
        BindableProperty.Create(nameof(XAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart));

    public static readonly BindableProperty YAxesProperty =
        BindableProperty.Create(nameof(YAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart));

    public static readonly BindableProperty VisualElementsProperty =
        BindableProperty.Create(nameof(VisualElements), typeof(IEnumerable<IChartElement>), typeof(CartesianChart));

    public static readonly BindableProperty TooltipProperty =
        BindableProperty.Create(nameof(Tooltip), typeof(IChartTooltip), typeof(CartesianChart));

    public IEnumerable<ISeries>? Series
    {
        get => (IEnumerable<ISeries>?)GetValue(SeriesProperty);
        set => SetValue(SeriesProperty, value);
    }

    public IEnumerable<ICartesianAxis>? XAxes
    {
        get => (IEnumerable<ICartesianAxis>?)GetValue(XAxesProperty);
        set => SetValue(XAxesProperty, value);
    }

    public IEnumerable<ICartesianAxis>? YAxes
    {
        get => (IEnumerable<ICartesianAxis>?)GetValue(YAxesProperty);
        set => SetValue(YAxesProperty, value);
    }

    public IEnumerable<IChartElement>? VisualElements
    {
        get => (IEnumerable<IChartElement>?)GetValue(VisualElementsProperty);
        set => SetValue(VisualElementsProperty, value);
    }

    public IChartTooltip? Tooltip
    {
        get => (IChartTooltip?)GetValue(TooltipProperty);
        set => SetValue(TooltipProperty, value);
    }
}

public class PieChart : GraphicsView
{
    public static readonly BindableProperty SeriesProperty =
        BindableProperty.Create(nameof(Series), typeof(IEnumerable<ISeries>), typeof(PieChart));

    public static readonly BindableProperty TooltipProperty =
        BindableProperty.Create(nameof(Tooltip), typeof(IChartTooltip), typeof(PieChart));

    public IEnumerable<ISeries>? Series
    {
        get => (IEnumerable<ISeries>?)GetValue(SeriesProperty);
        set => SetValue(SeriesProperty, value);
    }

    public IChartTooltip? Tooltip
    {
        get => (IChartTooltip?)GetValue(TooltipProperty);
        set => SetValue(TooltipProperty, value);
    }
}
