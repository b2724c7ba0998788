/*
 * Handles two tap commands on a dashboard card: each returns silently when the card isn't bound to
 * a wheel-of-happiness view model, reports a debug-level error through the notifying error manager
 * when the current budget hasn't loaded, and otherwise logs analytics and navigates by Shell
 * route.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Domains.Main.Events;
using EveryDollar.Shared;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Interfaces;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Color = Microsoft.Maui.Graphics.Color;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class WheelOfHappinessComponentTemplate : LorrivikCard
{
    /// <summary>
    /// RelayCommand generates a bindable command from this method for the card's XAML.
    /// </summary>
    [RelayCommand]
    private async Task OnCreateBudgetTappedAsync()
    {
        if (BindingContext is not IWheelOfHappinessComponentViewModel viewModel) return;

        // Without a loaded budget, the tap becomes a debug-level error, and neither analytics nor
        // navigation runs.
        if (!viewModel.IsCurrentBudgetLoaded)
        {
            await NotifyingErrorManager.ProcessErrorAsync(
                viewModel,
                ExceptionUtility.GenerateExceptionFromMessage("User attempted to create a budget, but the current budget isn't loaded yet."),
                MobileLogLevel.Debug);
            return;
        }

        LorrivikAnalytics.CreateBudgetComponentWasTapped();
        LorrivikAnalytics.GoToBudgetButtonWasTapped(TapLocation.DashboardWheelOfHappinessComponent);
        // nameof yields the member's identifier, so the route is the text BudgetCreatePage rather
        // than that member's value.
        await Shell.Current.GoToAsync(nameof(RoutePaths.BudgetCreatePage));
    }

    [RelayCommand]
    private async Task GoToWheelOfHappinessPageAsync()
    {
        if (BindingContext is not IWheelOfHappinessComponentViewModel viewModel) return;
        
        if (!viewModel.IsCurrentBudgetLoaded)
        {
            await NotifyingErrorManager.ProcessErrorAsync(
                viewModel,
                ExceptionUtility.GenerateExceptionFromMessage("User attempted to view the Wheel of Happiness page, but the current budget isn't loaded yet."),
                MobileLogLevel.Debug);
            return;
        }

        LorrivikAnalytics.GoToWheelOfHappinessPageTapped(RoutePaths.WheelOfHappinessComponent);
        await Shell.Current.GoToAsync(nameof(RoutePaths.WheelOfHappinessPage));
    }
}
