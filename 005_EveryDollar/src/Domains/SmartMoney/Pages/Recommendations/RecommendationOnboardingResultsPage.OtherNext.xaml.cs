/*
 * Logs a Next click for analytics, then pops this results page off the navigation stack.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Maui.Controls;
using LorrivikPlus.Optimizely;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public partial class RecommendationOnboardingResultsPage : ContentPage
{

    [ExcludeFromCodeCoverage]
    [RelayCommand]
    private async Task NextAsync()
    {
        OptimizelyAnalytics.RecordClick("Click Screen Next");
        // The pop is queued on the current thread's dispatcher and not awaited, so the command
        // returns without waiting for navigation.
        Dispatcher.GetForCurrentThread()!.DispatchAsync(() =>
        {
            // Pops through the parent NavigationPage when there is one, otherwise through the
            // page's own Navigation.
            if (Parent is NavigationPage navigationPage)
                navigationPage.PopAsync().FireAndForgetSafeAsync();
            else
                Navigation.PopAsync().FireAndForgetSafeAsync();
        });
    }
}
