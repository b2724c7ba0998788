using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.BankConnect.Pages;

/// <summary>
/// The accounts tab: connected accounts by institution, the connect flow's progress, or the empty
/// state (connect a bank, or the upgrade path for a free user).
/// </summary>
public partial class AccountsPage : ContentPage
{
    private readonly AccountsViewModel viewModel;

    public AccountsPage()
    {
        RefreshCommand = new AsyncRelayCommand(RefreshAsync);
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<AccountsViewModel>();
        InitializeComponent();
    }

    public IAsyncRelayCommand RefreshCommand { get; }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() => viewModel.RefreshAccountsAsync());
    }

    private Task RefreshAsync() =>
        EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            () => viewModel.RefreshAccountsAsync(),
            () => viewModel.IsRefreshing = false);

    private async void OnConnectAccounts(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync(nameof(InstitutionSearchPage));
    }
}
