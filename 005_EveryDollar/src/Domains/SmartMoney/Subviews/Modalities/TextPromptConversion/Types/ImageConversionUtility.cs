using EveryDollar.Shared.LocalStorage;
using EveryDollar.Common;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.SmartMoney.Models.TextContent;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> into Image <see cref="Image" /> controls.
/// </summary>
public static class ImageConversionUtility
{
    // Constants
    private const int SpaceBelow = 40;

    /// <summary>
    /// Converts a <see cref="TextContentElement" /> of type <see cref="TextContentElementType.Image" /> into an <see cref="Image" />.
    /// </summary>
    /// <param name="element">The <see cref="TextContentElement" /> (must be of type Image).</param>
    /// <returns>An <see cref="Image" />, or an empty <see cref="ContentView" /> when there is no image source.</returns>
    public static async Task<View> ConvertAsync(TextContentElement element)
    {
        var imageSource = element.Content;

        if (string.IsNullOrEmpty(imageSource))
        {
            return new ContentView();
        }
        // The service is resolved here because this class is static and has no constructor
        // injection.
        var mediaRepository = Startup.ServiceProvider.GetRequiredService<IMediaRepository>();
        RepositoryResult<Stream> imageResult = await mediaRepository.GetMediaFromUriAsync(imageSource, new CorrelationVector(), CancellationToken.None);

        // If the repository returns no stream, the raw source string is used and MAUI loads it by
        // itself.
        var image = imageResult is { IsSuccessful: true, Data: not null }
            ? ImageSource.FromStream(() => imageResult.Data)
            : imageSource;

        // Width in device-independent units minus 48, e.g. 1080 px at density 2.625 gives about
        // 411 - 48 = 363.
        var displaySize = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density - 48;

        var imageControl = new Image
        {
            Aspect = Aspect.AspectFit,
            Source = image,
            HorizontalOptions = LayoutOptions.Start,
            WidthRequest = displaySize,
            IsAnimationPlaying = imageSource.EndsWith(".gif", StringComparison.OrdinalIgnoreCase),
            Margin = new Thickness(0, 0, 0, SpaceBelow)
        };

        return imageControl;
    }
}
