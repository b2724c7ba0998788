using Android.Graphics.Drawables;
using Android.Widget;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using SkiaSharp;

namespace EveryDollar.Shared.Handlers;

public class ActualSizeImageHandler : ImageHandler
{
    protected override async void ConnectHandler(ImageView platformView)
    {
        // The base setup runs first for every image, without waiting for a download.
        base.ConnectHandler(platformView);

        var sourcePath = VirtualView.Source?.ToString();
        var scale = Context.Resources?.DisplayMetrics?.Density;
        // Only remote .png sources with a known screen density are resized.
        if (sourcePath?.EndsWith(".png") != true || !scale.HasValue || VirtualView.Source is not UriImageSource)
        {
            return;
        }

        // Downloads and decodes the whole image without blocking the calling thread.
        var imageSize = await Task.Run(GetImageSizeFromSource);

        // The view passed in is used, as the handler may be disconnected by the time the download
        // ends.
        platformView.SetAdjustViewBounds(true);

        // Image pixels are multiplied by the display density, so a 100-pixel image at density 2.0
        // is capped at 200 device pixels.
        platformView.SetMaxHeight((int)((double?)(imageSize.Height * scale) ?? 0));
        platformView.SetMaxWidth((int)((double?)(imageSize.Width * scale) ?? 0));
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
