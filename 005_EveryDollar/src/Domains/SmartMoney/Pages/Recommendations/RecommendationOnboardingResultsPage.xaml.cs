/*
 * Shows onboarding results once an animation finishes, then leads into a phone-number intake unit.
 * When that unit closes or completes, the app restarts at a loading page. The constructor resolves
 * the view model and binds it, and each appearance triggers its load. The animation-end handler
 * swaps the animation for the results, and the generated Next command pushes the unit page.
 */
namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Loading;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RecommendationOnboardingResultsPage : ContentPage
{
    private const string PhoneNumberIntakeUri = "/prompt-sentiment/module/intake-surveys/unit/everydollar-phone-number-opt-in";
    private readonly RecommendationsOnboardingResultsPageViewModel viewModel;

    public RecommendationOnboardingResultsPage()
    {
        this.InitializeComponent();
        // The same instance is kept in a field so OnAppearing can call LoadAsync without casting
        // BindingContext.
        this.BindingContext = this.viewModel = Startup.ServiceProvider.GetRequiredService<RecommendationsOnboardingResultsPageViewModel>();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // OnAppearing fires on every appearance, so the view model reloads each time this page
        // returns to view.
        await this.viewModel.LoadAsync();
    }

    private async void OnAnimationEndedAsync(object sender, EventArgs e)
    {
        // After the 500 ms pause the continuation may run off the UI thread, so the visibility
        // swap is dispatched back to it.
        await Task.Delay(500).ContinueWith(async _ =>
        {
            await this.Dispatcher.DispatchAsync(() =>
            {
                this.LottieContainerRef.IsVisible = false;
                this.ResultsContainerRef.IsVisible = true;
            });
        });
    }

    [RelayCommand]
    private static async Task NextAsync() => await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
    {
        // Add the UnitPage to the navigation stack and also every action it performs must force a relaunch
        await Shell.Current.Navigation.PushAsync(new UnitPage
        {
            UnitUri = RecommendationOnboardingResultsPage.PhoneNumberIntakeUri,
            CloseOrCompleteAction = RecommendationOnboardingResultsPage.RelaunchApp,
        });
    });

    /// <summary>
    /// Swapping MainPage for a fresh LoadingPage discards the current navigation stack, which is
    /// how closing or completing the unit restarts the app.
    /// </summary>
    private static Task RelaunchApp()
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() => Application.Current.MainPage = new LoadingPage());
        return Task.CompletedTask;
    }
}
