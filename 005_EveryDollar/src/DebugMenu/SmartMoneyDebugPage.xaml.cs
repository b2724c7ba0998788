/*
 * Debug screen for SmartMoney features that opens SmartMoney pages, resets stored flags and
 * changes the user's SmartMoney state. The constructor resolves the settings repository and view
 * model from Startup.ServiceProvider, builds explicit commands from private handlers, and
 * generates more from the [RelayCommand] methods. Every handler runs its work through
 * EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync. The opt-in, opt-out and preview-toggle
 * event handlers call the view model and then replace the app's main page with a LoadingPage.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.Pages.Recommendations;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Loading;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.DebugMenu;

public partial class SmartMoneyDebugPage
{
    private readonly ISettingsRepository settingsRepository;
    private readonly SmartMoneyDebugViewModel viewModel;

    public SmartMoneyDebugPage()
    {
        settingsRepository = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();

        // These get-only command properties are assigned before InitializeComponent, so they are
        // already set when the XAML loads.
        RecommendationPageCommand = new AsyncRelayCommand(OnRecommendationPageAsync);
        RecommendationIntakeSurveyCommand = new AsyncRelayCommand(OnRecommendationIntakeSurveyAsync);
        SeeRecommendationsCommand = new AsyncRelayCommand(OnSeeRecommendationsAsync);
        DeleteEveryDollarUserProfileCommand = new AsyncRelayCommand(OnDeleteEveryDollarUserProfileAsync);
        TestPromptSentimentCommand = new AsyncRelayCommand(OnTestPromptSentimentAsync);
        ClearHasSeenSmartMoneyEnrollmentOpportunityCommand = new AsyncRelayCommand(OnClearHasSeenSmartMoneyEnrollmentOpportunity);
        ShowOptInCommand = new AsyncRelayCommand(OnShowOptInAsync);

        InitializeComponent();
        // Because the binding context is the view model, XAML bindings without an explicit source
        // resolve against the view model, not against this page's command properties.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SmartMoneyDebugViewModel>();
    }

    public IAsyncRelayCommand RecommendationPageCommand { get; }

    public IAsyncRelayCommand RecommendationIntakeSurveyCommand { get; }

    public IAsyncRelayCommand SeeRecommendationsCommand { get; }

    public IAsyncRelayCommand DeleteEveryDollarUserProfileCommand { get; }

    public IAsyncRelayCommand TestPromptSentimentCommand { get; }

    public IAsyncRelayCommand ClearHasSeenSmartMoneyEnrollmentOpportunityCommand { get; }

    public IAsyncRelayCommand ShowOptInCommand { get; }

    /// <summary>
    /// Event handlers must return void, so this is async void; the error-handling wrapper awaits
    /// the work inside it.
    /// </summary>
    private async void OptInAsync(object sender, EventArgs e) =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.OptInAsync();
            // The LoadingPage replaces the whole main page only after the view model call
            // completes.
            Application.Current.MainPage = new LoadingPage();
        });

    private async void OptOutAsync(object sender, EventArgs e) =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.OptOutAsync();
            Application.Current.MainPage = new LoadingPage();
        });

    private async void ToggleSmartMoneyPreviewAsync(object sender, ToggledEventArgs e)
    {
        // ToggleSmartMoneyPreviewAsync flips the current state rather than setting e.Value. If the
        // switch already matches the view model, for example when it gets its initial value,
        // flipping here would invert a state the user never changed, so the handler returns.
        if (e.Value == viewModel.IsSmartMoneyPreviewEnabled)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.ToggleSmartMoneyPreviewAsync();
            Application.Current.MainPage = new LoadingPage();
        });
    }

    /// <summary>
    /// Setting the flag back to false lets the enrollment opportunity count as not yet seen.
    /// </summary>
    private async Task OnClearHasSeenSmartMoneyEnrollmentOpportunity() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await settingsRepository.SetHasSeenSmartMoneyEnrollmentOpportunity(false));

    /// <summary>
    /// Passing false pushes the bottom sheet without animation.
    /// </summary>
    private async Task OnShowOptInAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushModalAsync(new OptInBottomSheet(), false));

    /// <summary>
    /// The toolkit's generator turns this method into
    /// ClearHasTakenSmartMoneyOnboardingSurveyCommand, dropping the Async suffix; the other
    /// [RelayCommand] methods below follow the same pattern.
    /// </summary>
    [RelayCommand]
    private async Task ClearHasTakenSmartMoneyOnboardingSurveyAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await settingsRepository.SetHasTakenSmartMoneyOnboardingSurvey(false));

    [RelayCommand]
    private async Task SmartMoneyOptInPageAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushModalAsync(new SmartMoneyOptInPage()));

    /// <summary>
    /// This command opens the same RecommendationsPrimerPage as OnRecommendationPageAsync, but
    /// modally rather than on the navigation stack.
    /// </summary>
    [RelayCommand]
    private async Task AllRecommendationsDebtFreeDatePageAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushModalAsync(new RecommendationsPrimerPage()));

    [RelayCommand]
    private async Task CommittedRecommendationsDebtFreeDatePageAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushModalAsync(new RecommendationOnboardingResultsPage()));

    private async Task OnRecommendationPageAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushAsync(new RecommendationsPrimerPage()));

    /// <summary>
    /// The slugs choose which module and unit the UnitPage loads. In Shell routing, the ".."
    /// completion route means going back one level when the unit is finished.
    /// </summary>
    private async Task OnRecommendationIntakeSurveyAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushAsync(new UnitPage
            {
                ModuleSlug = "intake-surveys",
                UnitSlug = "recommendation-intake-survey",
                CompletionRoute = ".."
            }));

    private async Task OnSeeRecommendationsAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushAsync(new SmartMovesPage()));

    private async Task OnDeleteEveryDollarUserProfileAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            var shouldDelete = await DisplayAlert(
                "Are you sure you want to delete the profile?",
                "This is not reversible.",
                "Yes, I'm sure",
                "Cancel");
            if (shouldDelete)
            {
                await viewModel.DeleteEveryDollarUserProfileAsync();
            }
        });

    /// <summary>
    /// This uses the same UnitPage pattern as the intake survey, with a different module and unit.
    /// </summary>
    private async Task OnTestPromptSentimentAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            await Shell.Current.Navigation.PushAsync(new UnitPage
            {
                ModuleSlug = "prompt-sentiment-testing-module",
                UnitSlug = "test-unit",
                CompletionRoute = ".."
            }));
}
