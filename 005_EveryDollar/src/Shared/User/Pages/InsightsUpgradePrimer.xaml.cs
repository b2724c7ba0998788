/*
 * Page whose free-trial command opens the upgrade purchase page as a modal over the current shell.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.User.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InsightsUpgradePrimer : ContentPage
{
    public IAsyncRelayCommand StartFreeTrialCommand { get; }

    public InsightsUpgradePrimer()
    {
        // Set before InitializeComponent because the property raises no change notification for
        // later bindings.
        StartFreeTrialCommand = new AsyncRelayCommand(StartFreeTrialAsync);
        InitializeComponent();
    }

    private async Task StartFreeTrialAsync()
    {
        // Modal push shows the page above the whole shell.
        await Shell.Current.Navigation.PushModalAsync(new UpgradePurchasePage(null));
    }
}
