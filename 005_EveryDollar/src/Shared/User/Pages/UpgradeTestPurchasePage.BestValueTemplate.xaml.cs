/*
 * Builds the best-value badge as a new left-aligned SVG image view, sized 97 by 31, each time it
 * is called.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.User.Pages;

public partial class UpgradeTestPurchasePage : ContentPage
{
    private static object LoadBestValueTemplate()
    {
        var image1 = new SvgImage();

        // The -8 bottom margin lets whatever follows sit 8 units closer to the badge, while 16
        // adds space above it.
        image1.SetValue(View.MarginProperty, new Thickness(0.0, 16.0, 0.0, -8.0));
        image1.SetValue(VisualElement.WidthRequestProperty, 97.0);
        image1.SetValue(VisualElement.HeightRequestProperty, 31.0);
        image1.SetValue(Image.SourceProperty, ImageSource.FromFile("best_value"));
        image1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
        return image1;
    }
}
