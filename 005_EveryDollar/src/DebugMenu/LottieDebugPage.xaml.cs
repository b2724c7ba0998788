/*
 * Code-behind for a debug content page, whose constructor only loads its layout from compiled
 * XAML.
 */
using Microsoft.Maui.Controls;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using SkiaSharp.Extended.UI.Controls;

namespace EveryDollar.DebugMenu;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LottieDebugPage : ContentPage
{
    public LottieDebugPage()
    {
        // Builds the XAML-declared controls; named elements stay null until this call runs.
        InitializeComponent();
    }
}
