/*
 * Backs a page whose two commands act on a view model taken from the service provider: one toggles
 * its verified flag, the other leaves the beta and then shows a loading page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneyBetaPage : ContentPage
{
    private readonly SmartMoneyBetaExperienceViewModel viewModel;

    public SmartMoneyBetaPage()
    {
        // Both commands are assigned before InitializeComponent, so they already exist while the
        // XAML loads.
        VerifyCommand = new RelayCommand(Verify);
        LeaveBetaExperienceCommand = new AsyncRelayCommand(LeaveBetaExperienceAsync);
        
        InitializeComponent();
        // The field keeps this view model for the command handlers.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SmartMoneyBetaExperienceViewModel>();
    }

    public IRelayCommand VerifyCommand { get; }
    public IAsyncRelayCommand LeaveBetaExperienceCommand { get; }

    private void Verify()
    {
        viewModel.IsVerified = !viewModel.IsVerified;
    }

    private async Task LeaveBetaExperienceAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.LeaveBetaExperienceAsync();
            
            // Reached only if leaving did not throw, and it replaces the whole main page.
            Application.Current!.MainPage = new Loading.LoadingPage();
        });
    }
}
