/*
 * Modal page that takes its view model from the app's service provider and closes itself through a
 * generated command.
 */
namespace EveryDollar.Domains.Dashboard.Views;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Dashboard.ViewModels.Components;

public partial class WheelOfHappinessPage : ContentPage
{
    public WheelOfHappinessPage()
    {
        this.InitializeComponent();
		this.BindingContext = Startup.ServiceProvider.GetRequiredService<IWheelOfHappinessComponentViewModel>();
	}

    /// <summary>
    /// The toolkit generates CloseModalTappedCommand from this method, with the "On" prefix and
    /// "Async" suffix dropped.
    /// </summary>
    [RelayCommand]
    private async Task OnCloseModalTappedAsync()
    {
        await this.Navigation.PopModalAsync();
    }
}
