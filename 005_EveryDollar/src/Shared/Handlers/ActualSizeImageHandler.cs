using Android.Graphics.Drawables;
using Android.Widget;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using SkiaSharp;

namespace EveryDollar.Shared.Handlers;

public class ActualSizeImageHandler : ImageHandler
{
    protected override void ConnectHandler(ImageView platformView)
    {
        var sourcePath = VirtualView.Source?.ToString();
        var scale = Context.Resources?.DisplayMetrics?.Density;
        // Only .png sources with a known screen density are resized; anything else returns before
        // the base handler runs.
        if (sourcePath?.EndsWith(".png") != true || !scale.HasValue)
        {
            return;
        }

        // Blocks the calling thread until the whole image is downloaded and decoded.
        var imageSize = Task.Run(GetImageSizeFromSource).Result;

        PlatformView.SetAdjustViewBounds(true);

        // Image pixels are multiplied by the display density, so a 100-pixel image at density 2.0
        // is capped at 200 device pixels.
        PlatformView.SetMaxHeight((int)((double?)(imageSize.Height * scale) ?? 0));
        PlatformView.SetMaxWidth((int)((double?)(imageSize.Width * scale) ?? 0));

        base.ConnectHandler(platformView);
    }

    private async Task<Size> GetImageSizeFromSource()
    {
        using var client = new HttpClient();
        var path = (VirtualView.Source as UriImageSource)?.Uri.ToString();
        var bytes = await client.GetByteArrayAsync(path);

        using var stream = new MemoryStream(bytes);
        using var bitmap = SKBitmap.Decode(stream);
        return new(bitmap.Width, bitmap.Height);
    }
}
