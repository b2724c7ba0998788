/*
 * Dashboard card that takes its view model from the app's service provider and exposes two tap
 * commands: one sets the selected budget month to the current one and then opens the budget route,
 * the other opens the wheel page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class WheelOfHappinessComponentTemplate : LorrivikCard
{
    public WheelOfHappinessComponentTemplate()
    {
        InitializeComponent();

        BindingContext = Startup.ServiceProvider.GetRequiredService<IWheelOfHappinessComponentViewModel>();
    }

    /// <summary>
    /// The toolkit generates CreateBudgetTappedCommand, dropping the On prefix and Async suffix.
    /// </summary>
    [RelayCommand]
    private async Task OnCreateBudgetTappedAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // This is awaited first, so if it throws, the navigation below is skipped.
            await ((IWheelOfHappinessComponentViewModel)BindingContext).SetSelectedBudgetMonthToCurrentBudgetMonthAsync();

            // The leading // makes this an absolute Shell route.
            await Shell.Current.GoToAsync("//budget");
        });
    }

    /// <summary>
    /// This pushes a relative route and, unlike the command above, has no error-handling wrapper.
    /// </summary>
    [RelayCommand]
    private async Task GoToWheelOfHappinessPageAsync() =>
        await Shell.Current.GoToAsync("WheelOfHappinessPage");
}
