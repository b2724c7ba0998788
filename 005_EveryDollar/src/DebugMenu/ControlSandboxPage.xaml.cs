using EveryDollar.DebugMenu.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.DebugMenu;

/// <summary>
/// A page for testing EveryDollarMobile controls in isolation.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ControlSandboxPage : ContentPage
{
    private readonly ControlsSandboxViewModel viewModel;

    public ControlSandboxPage(ControlsSandboxViewModel viewModel)
    {
        InitializeComponent();

        // Bindings in the XAML resolve against the injected view model, which is also kept in a
        // field for the page's code.
        BindingContext = this.viewModel = viewModel;
    }

    private void OnImageTapped(object sender, EventArgs e)
    {
        // test the binding for the SvgImage.Color property with a converter bound to a byte
        if (sender is SvgImage image)
        {
            // Any colour other than PlumColor, including the starting one, switches to PlumColor, so
            // after the first tap the image alternates between the two.
            image.Color = image.Color == PlumColor ? CharcoalColor : PlumColor;
        }
    }
}
