/*
 * Draws a custom hover tooltip on a LiveCharts chart. On the first Show it builds one vertical
 * panel with a dark background and a one-second bounce animation on its X and Y. Each Show then
 * clears the previous rows, adds one row per point with a positive primary value (the series
 * miniature plus the value as whole-number currency), measures the panel, positions it and adds it
 * to the chart. Hide removes that same panel, and because the panel is reused, each new position
 * animates from the last one.
 */
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.VisualElements;
using LiveChartsCore.VisualElements;
using SkiaSharp;

namespace EveryDollar.Domains.Insights.Subviews;

public class LcCustomToolTip : IChartTooltip
{
    /// <summary>
    /// Shared draw order: the background uses this value, markers are drawn at it, and the text
    /// paint sits one above so labels render over the background.
    /// </summary>
    private const int SzIndex = 10100;

    private StackPanel<RoundedRectangleGeometry, SkiaSharpDrawingContext>? stackPanel;

    private readonly SolidColorPaint backgroundPaint = new(new SKColor(28, 49, 58)) { ZIndex = SzIndex };

    private readonly SolidColorPaint fontPaint = new(new SKColor(230, 230, 230)) { ZIndex = SzIndex + 1 };

    public void Show(IEnumerable<ChartPoint> foundPoints, Chart chart)
    {
        // The panel and its animation are created only once; later calls reuse this instance.
        if (stackPanel is null)
        {
            stackPanel = new StackPanel<RoundedRectangleGeometry, SkiaSharpDrawingContext>()
            {
                Padding = new Padding(25),
                Orientation = ContainerOrientation.Vertical,
                HorizontalAlignment = LiveChartsCore.Drawing.Align.Start,
                VerticalAlignment = LiveChartsCore.Drawing.Align.Middle,
                BackgroundPaint = this.backgroundPaint
            };

            var animation = new LiveChartsCore.Drawing.Animation(EasingFunctions.BounceOut, TimeSpan.FromSeconds(1));

            stackPanel.Animate(animation, nameof(stackPanel.X), nameof(stackPanel.Y));
        }

        // ToArray takes a copy so that removing children does not modify the collection being
        // enumerated; each old row is detached from both the panel and the chart.
        foreach (var visual in this.stackPanel.Children.ToArray())
        {
            this.stackPanel.Children.Remove(visual);
            chart.RemoveVisual(visual);
        }

#pragma warning disable CS8620
        var data = foundPoints.ToList();
#pragma warning restore CS8620

        // TrueForAll is true for an empty list too, so no points, or only zero or negative ones,
        // return here after the old rows were cleared and before the panel is placed.
        if (data.TrueForAll(p => p.Coordinate.PrimaryValue <= 0))
        {
            return;
        }

        foreach (var point in data)
        {
            // Non-positive values get no row; for values 120, 0 and -5 only one row is built.
            if (point.Coordinate.PrimaryValue <= 0)
            {
                continue;
            }

            var localPaint = point.Context.Series.GetMiniaturesSketch();

            var marker = localPaint.AsDrawnControl(SzIndex);

            var text = new LabelVisual()
            {
                Text = point.Coordinate.PrimaryValue.ToString("C0"),
                Paint = this.fontPaint,
                TextSize = 15,
                Padding = new Padding(8, 0, 0, 0),
                ClippingMode = LiveChartsCore.Measure.ClipMode.None,
                VerticalAlignment = LiveChartsCore.Drawing.Align.Start,
                HorizontalAlignment = LiveChartsCore.Drawing.Align.Start
            };

            var p = new StackPanel<RoundedRectangleGeometry, SkiaSharpDrawingContext>()
            {
                Padding = new Padding(0, 4),
                VerticalAlignment = LiveChartsCore.Drawing.Align.Middle,
                HorizontalAlignment = LiveChartsCore.Drawing.Align.Middle,
                Children =
                {
                    marker,
                    text
                }
            };

            this.stackPanel.Children.Add(p);
        }

        // The measured size must come first because the placement helper uses it to choose the
        // location.
        var size = this.stackPanel.Measure(chart);
        var location = data.GetTooltipLocation(size, chart);

        this.stackPanel.X = location.X;
        this.stackPanel.Y = location.Y;

        chart.AddVisual(this.stackPanel);
    }

    public void Hide(Chart chart)
    {
        // Nothing is removed if no chart is given or Show never created the panel.
        if (chart is null || stackPanel is null)
        {
            return;
        }

        chart.RemoveVisual(stackPanel);
    }
}
