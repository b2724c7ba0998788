/*
 * Converts a MAUI Color into a LiveCharts SolidColorPaint by first turning it into the matching
 * SkiaSharp SKColor.
 */
using Microsoft.Maui.Graphics;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp.Views.Maui;

namespace EveryDollar.Shared.Extensions;

public static class ColorExtensions
{
    public static SolidColorPaint ToSolidColorPaint(this Color color) => new(color.ToSKColor());
}
