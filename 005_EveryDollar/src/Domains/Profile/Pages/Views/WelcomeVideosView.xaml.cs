/*
 * Builds the view's XAML, then binds it to a view model taken from the app's service provider.
 */
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class WelcomeVideosView
{
    public WelcomeVideosView()
    {
        InitializeComponent();
        // GetRequiredService throws if the view model isn't registered, so building the view
        // fails.
        BindingContext = Startup.ServiceProvider.GetRequiredService<WelcomeVideosViewModel>();
    }
}
