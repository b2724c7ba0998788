/*
 * Draws a ring of colored arc segments onto a supplied SkiaSharp canvas, all within the
 * constructor. The constructor validates its inputs, builds a square bounding rectangle centered
 * in the image, and walks the segments with a positive percentage in order, turning each value
 * into a sweep in degrees. Each segment goes to CreateArc, which strokes one arc path, and the
 * next segment starts where the previous one ended. A percentage of 0.25 yields a 90 degree sweep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EveryDollar.Shared.Controls.Enums;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Maui;

namespace EveryDollar.Shared.Controls.SkiaControls
{
    /// <summary>
    /// Start and sweep of one arc, in degrees.
    /// </summary>
    public struct ArcDimensions
    {
        public float StartAngle { get; set; }
        public float SweepAngle { get; set; }
    }

    public class SegmentedArc
    {
        private const int Circumference = 360;

        public SegmentedArc(
            SKImageInfo sKImageInfo,
            SKCanvas canvas,
            double size,
            double strokeWidth,
            IReadOnlyCollection<ChartSegment> percentages,
            DonutChartDirection donutChartDirection,
            SKStrokeCap strokeCap = SKStrokeCap.Butt)
        {
            if (sKImageInfo.IsEmpty)
            {
                throw new ArgumentException("ImageInfo cannot be empty");
            }

            if (size <= 0)
            {
                throw new ArgumentException("Size cannot be negative or zero");
            }

            if (strokeWidth <= 0)
            {
                throw new ArgumentException("Stroke width cannot be negative or zero");
            }

            if (percentages == null || percentages.Count == 0)
            {
                throw new ArgumentException("Percentages cannot be null or empty");
            }

            this.Info = sKImageInfo;
            this.Canvas = canvas ?? throw new ArgumentException("Canvas cannot be null");
            this.Size = size;
            this.StrokeWidth = strokeWidth;
            this.StrokeCap = strokeCap;

            // In Skia's coordinate system, -90 degrees points straight up, so the first segment
            // begins at twelve o'clock.
            var startAngle = -90f;
            var center = new SKPoint(this.Info.Width / 2f, this.Info.Height / 2f);
            // The radius comes from Size, not from the image dimensions, and the stroke straddles
            // the path by half its width on each side.
            var radius = (float)this.Size / 2;
            var rect = new SKRect(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius);

            // Zero and negative segments are dropped here, so if every value is non-positive
            // nothing is drawn and no exception is raised.
            var percentagesToUse = percentages.Where(p => p.Percentage > 0).ToList();

            foreach (var percentage in percentagesToUse)
            {
                var sweepAngle = 0f;
                switch (donutChartDirection)
                {
                    case DonutChartDirection.Clockwise:
                        sweepAngle = (float)(percentage.Percentage * SegmentedArc.Circumference);
                        break;
                    case DonutChartDirection.Counterclockwise:
                        // A negative sweep makes Skia draw the arc counterclockwise.
                        sweepAngle = (float)(percentage.Percentage * SegmentedArc.Circumference) * -1;
                        break;
                    // Any other direction value falls back to clockwise.
                    default:
                        sweepAngle = (float)(percentage.Percentage * SegmentedArc.Circumference);
                        break;
                }
                
                CreateArc(this.Canvas, Color.FromArgb(percentage.Color).ToSKColor(), new ArcDimensions { StartAngle = startAngle, SweepAngle = sweepAngle }, rect, (float)this.StrokeWidth, this.StrokeCap);
                // Segments accumulate end to end: clockwise 0.25 then 0.5 start at -90 and then 0,
                // while counterclockwise they start at -90 and then -180.
                startAngle = sweepAngle + startAngle;
            }
        }

        private SKImageInfo Info { get; }

        private SKCanvas Canvas { get; }

        private double Size { get; }

        private double StrokeWidth { get; }

        private SKStrokeCap StrokeCap { get; }

        /// <summary>
        /// Builds a fresh stroke paint and path for a single segment and draws it immediately.
        /// </summary>
        static void CreateArc(SKCanvas canvas, SKColor color, ArcDimensions dimensions, SKRect skRectangle, float strokeWidth, SKStrokeCap strokeCap)
        {
            var paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = color,
                StrokeWidth = strokeWidth,
                IsAntialias = true,
                StrokeCap = strokeCap,
            };

            var path = new SKPath();

            path.AddArc(
                skRectangle,
                dimensions.StartAngle,
                dimensions.SweepAngle);

            canvas.DrawPath(path, paint);
        }
    }
}
