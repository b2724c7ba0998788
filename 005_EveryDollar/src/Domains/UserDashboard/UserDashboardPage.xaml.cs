/*
 * Code-behind for the user dashboard page, whose content is defined entirely in its XAML.
 */
using EveryDollar.Domains.UserDashboard.ViewModels;
using EveryDollar.Shared;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.UserDashboard;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UserDashboardPage : ContentPage
{
    public UserDashboardPage()
    {
        // Builds the controls declared in the XAML; without it the page shows nothing.
        InitializeComponent();
    }
}
