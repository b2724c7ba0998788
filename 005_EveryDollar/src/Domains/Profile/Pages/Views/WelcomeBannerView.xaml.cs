/*
 * Builds the view's compiled XAML controls, then binds them to a view model taken from the
 * application's service provider.
 */
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WelcomeBannerView
{
    public WelcomeBannerView()
    {
        InitializeComponent();

        // Startup.ServiceProvider must be set before construction; GetRequiredService throws if
        // WelcomeBannerViewModel is not registered.
        BindingContext =
            Startup.ServiceProvider.GetRequiredService<WelcomeBannerViewModel>();
    }
}
