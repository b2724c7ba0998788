/*
 * An SvgCachedImage subclass whose constructor only loads its compiled XAML and adds no behavior.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Controls;

[XamlCompilation (XamlCompilationOptions.Compile)]
public partial class SvgCachedImageFromUri : SvgCachedImage
{
    public SvgCachedImageFromUri ()
    {
        InitializeComponent ();
    }
}
