/*
 * Shows a tappable card that resolves its view model and buffer model from the app's service
 * provider; a tap loads the buffer and then opens the paycheck planning page modally, inside the
 * shared error handler.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.PaycheckPlanning.Pages;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class FillPlanStatusFrame : LorrivikCard
{
    private readonly IBudgetBufferModel budgetBuffer;

    public FillPlanStatusFrame()
    {
        InitializeComponent();
        BindingContext = Startup.ServiceProvider.GetRequiredService<FillPlanStatusViewModel>();
        budgetBuffer = Startup.ServiceProvider.GetRequiredService<IBudgetBufferModel>();
    }

    private async void OnFrameTapped(object? sender, EventArgs e)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Loading is awaited before the push, so a failed load skips navigation;
            // CancellationToken.None means it cannot be cancelled.
            await budgetBuffer.LoadAsync(CancellationToken.None);
            
            await Shell.Current.Navigation.PushModalAsync(new PaycheckPlanningPage());
        });
    }
}
