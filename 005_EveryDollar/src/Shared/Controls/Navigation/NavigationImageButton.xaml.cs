using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Controls.Navigation;

/// <summary>
/// Image button used in the navigation bar
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NavigationImageButton
{
    /// <summary>
    /// Default Constructor for the NavigationImageButton control
    /// </summary>
    public NavigationImageButton()
    {
        // Loads the XAML, which sets a 20 by 20 transparent look and half opacity while pressed.
        this.InitializeComponent();
    }
}
