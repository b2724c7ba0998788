/*
 * A dashboard view that gets its view model from the app's service provider and turns a tapped
 * debt into a navigation to that budget item's details page, with any failure passed to the shared
 * error handler.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Dashboard;

using CommunityToolkit.Mvvm.Input;
using Domains.Budget.Models.BudgetItems;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using EveryDollar.Shared.ErrorHandling;
using ViewModels;

public partial class DebtsDashboardView : ContentView
{
    public DebtsDashboardView()
    {
        this.InitializeComponent();
        // Startup.ServiceProvider must already be built, and GetRequiredService throws if the view
        // model is not registered.
        this.BindingContext = Startup.ServiceProvider.GetRequiredService<DebtsDashboardViewModel>();
    }

    [RelayCommand]
    private async Task GoToDebtDetailsPage(ISnowballDebtBudgetItemModel debt) =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Going to the budget route first means the details page opens on that tab's stack.
            await Shell.Current.GoToAsync("//budget");
            await Shell.Current.GoToAsync($"{"BudgetItemDetailsPage"}?{"BudgetItemId"}={debt.Id}");
        });
}
