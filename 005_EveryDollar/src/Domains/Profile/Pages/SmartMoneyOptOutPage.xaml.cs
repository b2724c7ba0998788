/*
 * Lets the user opt out: a command runs the view model's opt-out inside the shared error handler,
 * then swaps the app's main page for a loading page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Loading;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SmartMoneyOptOutPage
{
    private readonly SmartMoneyOptOutPageViewModel viewModel;

    public SmartMoneyOptOutPage()
    {
        // The get-only property raises no change notification, so it is set before the XAML loads.
        LeaveBetaCommand = new AsyncRelayCommand(OnLeaveBeta);
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SmartMoneyOptOutPageViewModel>();
    }

    public IAsyncRelayCommand LeaveBetaCommand { get; }

    private async Task OnLeaveBeta()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.OptOutAsync();
            // Reached only if OptOutAsync did not throw, so a failed opt-out leaves the user on
            // this page.
            Application.Current!.MainPage = new LoadingPage();
        });
    }
}
