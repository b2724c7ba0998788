/*
 * Page that takes its view model from the app-wide service provider after loading its markup.
 */
namespace EveryDollar.Domains.Profile.Pages;

public partial class LorrivikProsPage : ContentPage
{
    public LorrivikProsPage()
    {
        InitializeComponent();
        // Throws if this view model type isn't registered.
        BindingContext = Startup.ServiceProvider.GetRequiredService<ViewModels.LorrivikProsViewModel>();
    }
}
