/*
 * Draws a donut chart on a SkiaSharp canvas from bindable properties. Changing any property
 * registered with the shared change handler invalidates the canvas surface, and that repaint runs
 * the paint handler. The paint handler clears the canvas, then passes a single full background
 * segment and then the bound data segments to two SegmentedArc constructions that share the same
 * canvas and size.
 */
using EveryDollar.Shared.Controls.Enums;
using EveryDollar.Shared.Controls.SkiaControls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Maui;

namespace EveryDollar.Shared.Controls.Donut;

public partial class DonutView : ContentView
{
    public DonutView()
    {
        InitializeComponent();
    }

    public static readonly BindableProperty DataSourceProperty =
        BindableProperty.Create(nameof(DataSource), typeof(IEnumerable<ChartSegment>), typeof(DonutView), null,
            BindingMode.TwoWay, propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty RadiusProperty =
        BindableProperty.Create(nameof(Radius), typeof(double), typeof(DonutView), null, BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty BackgroundDonutLineWidthProperty =
        BindableProperty.Create(nameof(BackgroundDonutLineWidth), typeof(double), typeof(DonutView), null, BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty LineWidthProperty =
    BindableProperty.Create(nameof(LineWidth), typeof(double), typeof(DonutView), null, BindingMode.TwoWay,
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty BackgroundDonutColorProperty =
BindableProperty.Create(nameof(BackgroundDonutColor), typeof(Color), typeof(DonutView), null, BindingMode.TwoWay,
    propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty ChartDirectionProperty =
        BindableProperty.Create(nameof(ChartDirection), typeof(DonutChartDirection), typeof(DonutView), null, BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

    public IEnumerable<ChartSegment> DataSource
    {
        get => GetValue(DataSourceProperty) as IEnumerable<ChartSegment>;
        set => SetValue(DataSourceProperty, value);
    }

    public DonutChartDirection ChartDirection
    {
        get => (DonutChartDirection)GetValue(ChartDirectionProperty);
        set => SetValue(ChartDirectionProperty, value);
    }

    public double LineWidth
    {
        get => (double)GetValue(LineWidthProperty);
        set => SetValue(LineWidthProperty, value);
    }

    public double Radius
    {
        get => (double)GetValue(RadiusProperty);
        set => SetValue(RadiusProperty, value);
    }

    public Color BackgroundDonutColor
    {
        get => (Color)GetValue(BackgroundDonutColorProperty);
        set => SetValue(BackgroundDonutColorProperty, value);
    }

    public double BackgroundDonutLineWidth
    {
        get => (double)GetValue(BackgroundDonutLineWidthProperty);
        set => SetValue(BackgroundDonutLineWidthProperty, value);
    }

    /// <summary>
    /// Shared by every property registered with it. It repaints only when the values differ and the
    /// sender is a DonutView, comparing the boxed values by reference.
    /// </summary>
    private static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (oldValue == newValue || bindable is not DonutView donutView)
            return;

        // Invalidating the surface schedules a repaint, which runs OnCanvasViewPaintSurface.
        donutView.SkCanvasView.InvalidateSurface();
    }

    private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
    {
        var info = args.Info;
        var canvas = args.Surface.Canvas;

        // Clearing first keeps an earlier chart from showing when the data is null or empty and
        // the method returns early.
        canvas.Clear();

        if (DataSource == null)
            return;

        if (DataSource.ToList().Count == 0)
            return;

        // One segment with Percentage 1 carries the background colour, converted to a Skia colour
        // string.
        var backgroundSegment = new List<ChartSegment>()
        {
            new ChartSegment(){Percentage = 1, Color = BackgroundDonutColor.ToSKColor().ToString()}                
        };

        var segments = DataSource.ToList();

        // Example: with a Radius of 50, circleDiameter is 100 and both arcs are passed 200.
        var circleDiameter = Radius * 2;

        // The constructed object is discarded, so each call is made only for what its constructor
        // does with the canvas. The background arc gets LineWidth, while the data arc gets twice
        // that: with a LineWidth of 10, that is 10 and 20.
        _ = new SegmentedArc(info, canvas, circleDiameter * 2, LineWidth * 1, backgroundSegment, ChartDirection,
            SKStrokeCap.Butt);

        // Passed after the background arc, so it works on the canvas second.
        _ = new SegmentedArc(info, canvas, circleDiameter * 2, LineWidth * 2, segments, ChartDirection,
            SKStrokeCap.Butt);
    }
}
