/*
 * Code-behind for the dashboard header, whose layout comes entirely from XAML.
 */
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.UserDashboard.Views.Header;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DashboardHeaderView : ContentView
{
    public DashboardHeaderView()
    {
        InitializeComponent();
    }
}
