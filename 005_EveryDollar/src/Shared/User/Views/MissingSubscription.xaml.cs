namespace EveryDollar.Shared.User.Views;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

/// <summary>
/// Represents the missing subscription view.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MissingSubscription : Grid
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MissingSubscription"/> class.
    /// </summary>
    public MissingSubscription()
    {
        // Builds the grid from the compiled XAML: the image row, then the headline and upgrade
        // labels below it.
        InitializeComponent();
    }
}
