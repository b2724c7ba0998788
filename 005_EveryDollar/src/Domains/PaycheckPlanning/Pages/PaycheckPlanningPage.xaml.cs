/*
 * Binds the page to a paycheck-planning view model taken from the app's service provider, reloads
 * the plan each time the page appears, and resets the plan's dates only after the user confirms.
 */
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.PaycheckPlanning.Pages;

public partial class PaycheckPlanningPage : ContentPage
{
    private readonly PaycheckPlanningViewModel viewModel;
    
    public PaycheckPlanningPage()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<PaycheckPlanningViewModel>();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        
        // Any exception from the delay or reload is swallowed, so a failed reload shows no error.
        try
        {
            await Task.Delay(100);
            await viewModel.ReloadPaycheckPlanAsync().ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Ignore
        }
    }

    private async void OnResetSchedule(object sender, EventArgs e)
    {
        var shouldReset = await DisplayAlert("Need a fresh start?", "All dates will be reset to the 1st.", "Reset Dates", "Cancel");
        // DisplayAlert returns true only for "Reset Dates"; Cancel skips the reset.
        if (shouldReset)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.ResetPaycheckPlan();
            });
        }
    }
}
