/*
 * Code-behind for the profile name view, which loads its XAML and then binds to a
 * ProfileNameViewModel resolved from the app's service provider.
 */
using EveryDollar.Shared.User.ViewModels.Profile;

namespace EveryDollar.Domains.UserDashboard.Views.Header;

public partial class ProfileNameView
{
    public ProfileNameView()
    {
        InitializeComponent();

        BindingContext = Startup.ServiceProvider.GetRequiredService<ProfileNameViewModel>();
    }
}
