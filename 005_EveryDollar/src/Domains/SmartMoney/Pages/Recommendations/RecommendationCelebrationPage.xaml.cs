/*
 * Shows a celebration screen for one recommendation. Each time the page appears, it finds the
 * recommendation whose Id matches the navigation query in the shared recommendations model and
 * binds a view model to it. When the animation ends, the buttons are enabled and the text and
 * buttons fade in together. The two commands either go to the budget route or close the modal,
 * each wrapped in the app's error handler.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

[QueryProperty(nameof(RecommendationId), nameof(RecommendationId))]
public partial class RecommendationCelebrationPage
{
    public RecommendationCelebrationPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Filled by Shell from the navigation query; while it is null, Load does nothing.
    /// </summary>
    public string? RecommendationId { get; set; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        Load();
    }

    private void Load()
    {
        if (RecommendationId == null)
            return;
        var recommendation = Startup.ServiceProvider.GetRequiredService<IRecommendationsModel>()
                                    .Recommendations
                                    .FirstOrDefault(r => r.Id == RecommendationId);
        // If no Id matches, the page keeps whatever BindingContext it already had.
        if (recommendation != null)
        {
            BindingContext = new RecommendationCelebrationViewModel(recommendation);
        }
    }

    [SuppressMessage("ReSharper", "AsyncVoidMethod")]
    private async void OnAnimationEndedAsync(object? sender, EventArgs e)
    {
        await ShowCelebrationTextAndControls();
    }

    private async Task ShowCelebrationTextAndControls()
    {
        PrimaryButtonRef.IsEnabled = true;
        SecondaryButtonRef.IsEnabled = true;
        // Both fades run at once and each reaches full opacity after 350 ms.
        await Task.WhenAll(CelebrationTextContainerRef.FadeTo(1, 350, Easing.CubicInOut),
                           ButtonContainerRef.FadeTo(1, 350, Easing.CubicInOut));
    }

    [RelayCommand]
    private static async Task GoToBudgetAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("//budget");
        });
    }

    [RelayCommand]
    private static async Task DoneAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Pops the topmost modal page from the shell's navigation stack.
            await Shell.Current.Navigation.PopModalAsync();
        });
    }
}
