/*
 * Draws a custom horizontal legend for a LiveCharts chart, with one circle-and-name entry per
 * series shown at the legend. Measure rebuilds the outer panel's entries from the chart's series
 * and returns the size they need. Draw places that panel at the chart's legend position and adds
 * it as a visual, removing it again when the legend is hidden; Hide only removes it. The same
 * outer panel is reused on every call, so Measure clears its old entries first.
 */
using System.Linq;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.VisualElements;
using LiveChartsCore.VisualElements;
using Microsoft.Maui.Graphics.Skia;
using SkiaSharp;
using Lorrivik.DesignSystem.Mobile;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Insights.Subviews
{
    public class LcIncomeSpentLegend : IChartLegend
    {
        /// <summary>
        /// Base z-index for this legend; the label paint and circle fills are drawn one level above
        /// it.
        /// </summary>
        private const int SzIndex = 10_050;
        private readonly SolidColorPaint fontPaint;
        private readonly StackPanel<RoundedRectangleGeometry, SkiaSharpDrawingContext> stackPanel;

        public LcIncomeSpentLegend()
        {
            stackPanel = new();
            
            // One label paint is created here and shared by every label across all Measure calls.
            var paint = new SolidColorPaint
            {
                SKTypeface = SKTypeface.FromFamilyName("Gibson"),
                Color = RdsColors.IndigoDye.ToColor().AsSKColor(),
                ZIndex = SzIndex + 1
            };

            fontPaint = paint;
        }

        public void Draw(Chart chart)
        {
            var lp = chart.GetLegendPosition();
            stackPanel.X = lp.X;
            stackPanel.Y = lp.Y;

            // The panel is added before the hidden check, so a hidden legend is added and then
            // removed at once and ends up not shown.
            chart.AddVisual(stackPanel);

            if (chart.LegendPosition == LegendPosition.Hidden)
            {
                chart.RemoveVisual(stackPanel);
            }
        }

        public void Hide(Chart chart) => chart.RemoveVisual(stackPanel);

        public LvcSize Measure(Chart chart)
        {
            var i = 0;
            var theme = LiveCharts.DefaultSettings.GetTheme<SkiaSharpDrawingContext>();

            stackPanel.Orientation = ContainerOrientation.Horizontal;
            
            // Width is unbounded so the row can grow as wide as its entries need; height is capped
            // at the control's height.
            stackPanel.MaxWidth = double.MaxValue;
            stackPanel.MaxHeight = chart.ControlSize.Height;

            // Iterating over a copy lets entries be removed from the live collection; removing
            // each from the chart as well keeps stale entries from still being drawn.
            foreach (var visual in stackPanel.Children.ToArray())
            {
                stackPanel.Children.Remove(visual);
                chart.RemoveVisual(visual);
            }

            foreach (var series in chart.Series.Where(x => x.IsVisibleAtLegend))
            {
                SKColor c;
                
                // i counts only series visible at the legend. With three such series, they get
                // Syracuse, Bunker and then the theme's colour for the third.
                switch (i)
                {
                    case 0: c = RdsColors.Syracuse.ToColor().AsSKColor(); break;
                    case 1: c = RdsColors.Bunker.ToColor().AsSKColor(); break;
                    default: c = theme.GetSeriesColor(series).AsSKColor(); break;
                }

                var shapePanel = new StackPanel<RectangleGeometry, SkiaSharpDrawingContext>
                {
                    VerticalAlignment = Align.End,
                    HorizontalAlignment = Align.End,
                    Padding = new(12, 6),
                    
                    Children =
                    {
                        new SVGVisual
                        {
                            Path = SKPath.ParseSvgPathData(SVGPoints.Circle),
                            Width = 10,
                            Height = 10,
                            Fill = new SolidColorPaint(c) { ZIndex = SzIndex + 1 },
                            ClippingMode = ClipMode.None
                        }
                    }
                };

                // The 8-unit left padding separates the name from the circle, and a null series
                // name shows as empty text.
                shapePanel.Children.Add(new LabelVisual
                {
                    Text = series.Name ?? string.Empty,
                    TextSize = 15,
                    Padding = new(8, 0, 0, 0),
                    Paint = fontPaint,
                    VerticalAlignment = Align.Start,
                    HorizontalAlignment = Align.Start,
                    ClippingMode = ClipMode.None
                });

                stackPanel.Children.Add(shapePanel);
                i++;
            }

            return stackPanel.Measure(chart);
        }
    }
}
