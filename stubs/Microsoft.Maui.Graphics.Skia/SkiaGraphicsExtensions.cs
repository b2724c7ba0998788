// Stand-in for Microsoft.Maui.Graphics.Skia's SkiaGraphicsExtensions (not served): a MAUI colour as a Skia colour.
using SkiaSharp;

namespace Microsoft.Maui.Graphics.Skia
{
    public static class SkiaGraphicsExtensions
    {
        public static SKColor AsSKColor(this Color color) =>
            new((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255), (byte)(color.Alpha * 255));
    }
}
