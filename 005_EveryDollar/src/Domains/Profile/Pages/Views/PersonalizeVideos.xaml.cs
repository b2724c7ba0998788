namespace EveryDollar.Domains.Profile.Pages.Views;

using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.Maui.ListView;

public partial class PersonalizeVideos : SfListView
{
    public PersonalizeVideos()
    {
        // Builds the list view declared in the paired XAML before its bindings receive a context.
        this.InitializeComponent();
        // Resolves the view model from the service container; GetRequiredService throws if it
        // isn't registered.
        this.BindingContext =
            Startup.ServiceProvider.GetRequiredService<PersonalizeVideosViewModel>();
    }
}
