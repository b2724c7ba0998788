using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Controls.Navigation;

/// <summary>
/// Text button used in the navigation bar
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NavigationTextButton
{
    /// <summary>
    /// Default Constructor for the Text Navigation Control
    /// </summary>
    public NavigationTextButton()
    {
        // Loads the XAML, which dims to 0.5 when pressed and 0.4 when disabled.
        this.InitializeComponent();
    }
}
