/*
 * Lets a host app adopt the design system with one chained call on its MAUI builder: it registers
 * the Gibson font styles, adds the content-button handler, then returns the same builder.
 */
using MauiContentButton;
using Microsoft.Maui.Hosting;

namespace Lorrivik.DesignSystem.Mobile;
public static class LorrivikDesignSystem
{
    public static MauiAppBuilder AddLorrivikDesignSystem(this MauiAppBuilder builder)
    {
        // Each pair maps a bundled font file to the alias that code or XAML uses as FontFamily;
        // the alias equals the file name minus its extension.
        builder.ConfigureFonts(fonts =>
        {
            fonts.AddFont("Gibson-Bold.otf", "Gibson-Bold");
            fonts.AddFont("Gibson-BoldItalic.otf", "Gibson-BoldItalic");
            fonts.AddFont("Gibson-Book.otf", "Gibson-Book");
            fonts.AddFont("Gibson-BookItalic.otf", "Gibson-BookItalic");
            fonts.AddFont("Gibson-Heavy.otf", "Gibson-Heavy");
            fonts.AddFont("Gibson-HeavyItalic.otf", "Gibson-HeavyItalic");
            fonts.AddFont("Gibson-Italic.otf", "Gibson-Italic");
            fonts.AddFont("Gibson-Light.otf", "Gibson-Light");
            fonts.AddFont("Gibson-LightItalic.otf", "Gibson-LightItalic");
            fonts.AddFont("Gibson-Medium.otf", "Gibson-Medium");
            fonts.AddFont("Gibson-MediumItalic.otf", "Gibson-MediumItalic");
            fonts.AddFont("Gibson-Regular.otf", "Gibson-Regular");
            fonts.AddFont("Gibson-SemiBold.otf", "Gibson-SemiBold");
            fonts.AddFont("Gibson-SemiBoldItalic.otf", "Gibson-SemiBoldItalic");
            fonts.AddFont("Gibson-Thin.otf", "Gibson-Thin");
            fonts.AddFont("Gibson-ThinItalic.otf", "Gibson-ThinItalic");
        });

        builder.AddMauiContentButtonHandler();

        // Returning the builder allows chaining, for example
        // builder.AddLorrivikDesignSystem().Build().
        return builder;
    }
}
