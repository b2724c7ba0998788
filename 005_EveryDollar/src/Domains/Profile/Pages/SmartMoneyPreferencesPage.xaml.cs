/*
 * Runs a settings page with one switch for showing whole numbers, backed by a view model taken
 * from the service container. The switch is loaded from the saved preference when the page
 * appears, and each later toggle flips that preference.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;
using EveryDollar.Domains.SmartMoney.ViewModels;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SmartMoneyPreferencesPage : ContentPage
{
    private readonly SmartMoneyPreferencesViewModel viewModel;
    /// <summary>
    /// Stays true until the first appearance, so a Toggled event raised while the switch is being
    /// loaded isn't saved back.
    /// </summary>
    private bool isInitializing = true;

    public SmartMoneyPreferencesPage()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SmartMoneyPreferencesViewModel>();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        WholeNumbersToggleRef.IsToggled = viewModel.HasDisplayWholeNumberUserPreference;
        isInitializing = false;
    }

    private async void OnWholeNumberPreferenceToggled(object sender, ToggledEventArgs e)
    {
        if (isInitializing)
        {
            return;
        }

        // The new value inverts the stored preference rather than reading e.Value.
        if (viewModel.HasDisplayWholeNumberUserPreference)
        {
            await viewModel.SetDisplayWholeNumberUserPreference(false);
        }
        else
        {
            await viewModel.SetDisplayWholeNumberUserPreference(true);
        }
        
    }
}
