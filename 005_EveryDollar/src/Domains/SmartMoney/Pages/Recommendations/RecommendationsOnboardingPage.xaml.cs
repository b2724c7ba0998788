/*
 * Runs an onboarding flow that steps through recommendations one at a time. Committing or
 * declining first calls the matching view-model action, then advances to the next recommendation,
 * and opens the results page once the last one is reached. Declining a recommendation that has a
 * decline unit opens that unit in a modal and sets a flag, so the advance happens only when this
 * page is shown again.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public partial class RecommendationsOnboardingPage : ContentPage
{
    readonly RecommendationsOnboardingViewModel viewModel;
    /// <summary>
    /// Set just before the decline unit is pushed; OnNavigatedTo clears it and advances, so
    /// returning from the modal moves on once.
    /// </summary>
    bool wentToNopeUnit;

    public RecommendationsOnboardingPage()
    {
        CommitCommand = new RelayCommand(OnCommit);
        NopeCommand = new AsyncRelayCommand(OnNope);

        InitializeComponent();

        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<RecommendationsOnboardingViewModel>();
    }

    public IRelayCommand CommitCommand { get; }
    public IAsyncRelayCommand NopeCommand { get; }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        if (wentToNopeUnit)
        {
            wentToNopeUnit = false;
            await GoToNextPageAsync();
        }
    }

    async void OnCommit()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.CommitAsync();
            }
        );

        await GoToNextPageAsync();
    }

    async Task OnNope()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.NopeAsync();
            }
        );
     
        // With no decline unit, advance right away; otherwise the advance waits until the modal is
        // dismissed.
        if (viewModel.CurrentRecommendation?.DeclineUnitUri == null)
        {
        await GoToNextPageAsync();
        }
        else
        {

            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
            wentToNopeUnit = true;

            await Shell.Current.Navigation.PushModalAsync(new UnitPage
            {
                CompletionRoute = "..",
                UnitUri = viewModel.CurrentRecommendation.DeclineUnitUri
            });
        }
                );
    }
    }

    async Task GoToNextPageAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.MoveToNextRecommendation();

                // This check runs after the move, so the results page opens once the move lands on
                // the last recommendation.
                if (viewModel.IsLastRecommendation())
                {
                    await Shell.Current.GoToAsync("RecommendationOnboardingResultsPage");
                }
            }
        );
    }
}
