/*
 * Binds the profile header to a ProfileViewModel from the app-wide service provider, and navigates
 * to the debug menu route when its debug tap handler runs.
 */
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProfileHeaderView
{
    public ProfileHeaderView()
    {
        InitializeComponent();

        // GetRequiredService throws if ProfileViewModel is not registered, so the constructor
        // fails instead of leaving the view unbound.
        var viewModel = Startup.ServiceProvider.GetRequiredService<ProfileViewModel>();
        BindingContext = viewModel;
    }

    private async void OnDebugTapped(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("DebugMenuPage");
    }
}
