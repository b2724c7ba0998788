/*
 * A debug page that takes a module slug, fetches that module from the prompt sentiment repository,
 * and turns each of its units into a UnitRecord for display. Tapping a unit opens a unit page
 * modally. The load starts in the constructor and is not awaited, so Units and ModuleSlug are
 * filled in later, and property-change notifications tell the bindings to refresh.
 */
using System.Threading;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Dashboard.Views;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Services;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.PersonalizedContent.Models;

namespace EveryDollar.DebugMenu;

public partial class PersonalizedContentUnitDebugPage : ContentPage
{
    /// <summary>
    /// Resolved from the static service provider when the page is built, so Startup.ServiceProvider
    /// must be set up before this page is created.
    /// </summary>
    private readonly IPromptSentimentRepository promptSentimentRepository =
        Startup.ServiceProvider.GetRequiredService<IPromptSentimentRepository>();

    public PersonalizedContentUnitDebugPage(string? moduleSlug = null)
    {
        this.InitializeComponent();

        if (moduleSlug != null)
        {
            // The returned task is discarded, so the constructor returns at once and Units stays
            // empty until the response arrives.
            _ = this.LoadPersonalizedContentUnits(moduleSlug);
        }
    }

    public IEnumerable<UnitRecord> Units { get; private set; } = [];

    public string ModuleSlug { get; set; } = string.Empty;

    private async Task LoadPersonalizedContentUnits(string moduleSlug)
    {
        var response = await this.promptSentimentRepository.GetModuleAsync(moduleSlug, CancellationToken.None);
        // A null Data gives an empty list. A unit counts as complete if any of its takings has a
        // FinishedAt value. A blank image URI falls back to "article_icon".
        this.Units = response.Data?.Units.Select(unitContract => new UnitRecord
        {
            ModuleSlug = unitContract.ModuleSlug,
            Slug = unitContract.Slug,
            Title = unitContract.Title,
            IsComplete = unitContract.Takings.Exists(t => t.FinishedAt.HasValue),
            ImageUri = string.IsNullOrWhiteSpace(unitContract.ImageUri) ? "article_icon" : unitContract.ImageUri,
            EstimatedDuration = $"{unitContract.TimeEstimate.Minutes} min"
        }).ToList() ?? [];
        this.ModuleSlug = moduleSlug;
        // Both notifications are raised only after the two values are set, so the bindings read
        // the slug and the units together.
        this.OnPropertyChanged(nameof(this.ModuleSlug));
        this.OnPropertyChanged(nameof(this.Units));
    }

    [RelayCommand]
    private static async Task OnGoToUnitTappedAsync(UnitRecord unitRecord)
    {
        if (unitRecord.Slug == "debt-payoff-secrets")
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.Navigation.PushModalAsync(new Domains.SmartMoney.Pages.Guides.UnitPage
                {
                    ModuleSlug = unitRecord.ModuleSlug,
                    UnitSlug = unitRecord.Slug,
                    CloseOrCompleteAction = async () =>
                    {
                        var userProfileModel = Startup.ServiceProvider.GetRequiredService<IEveryDollarUserProfileModel>();
                        await userProfileModel.LoadAsync(CancellationToken.None);
                        var profile = userProfileModel.Profile;
                        // The opt-in page is shown only when all four profile answers are present.
                        // If any is missing, or there is no profile, the page goes back with "..".
                        if (profile?.GetOutOfDebtMotivation == null
                            || !profile.DebtPayoffTimeframeEstimate.HasValue
                            || !profile.DebtPayoffTimeframeConfidence.HasValue
                            || !profile.DailyLessonCommitment.HasValue)
                        {
                            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                            {
                                await Shell.Current.GoToAsync("..");
                            });
                        }
                        else
                        {
                            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                            {
                                await Shell.Current.GoToAsync("SmartMoneyOptInPage");
                            });
                        }
                    }
                });
            });
        }
        else
        {
            // Any other unit navigates back with ".." when it completes, instead of running a
            // callback.
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.Navigation.PushModalAsync(new Domains.SmartMoney.Pages.Guides.UnitPage
                {
                    ModuleSlug = unitRecord.ModuleSlug,
                    UnitSlug = unitRecord.Slug,
                    CompletionRoute = ".."
                });
            });
        }
    }

    [RelayCommand]
    private async Task OnGoToDashboardPageTappedAsync()
    {
        // A DashboardPage resolved from the container is pushed onto this page's own navigation
        // stack, not shown modally.
        var page = Startup.ServiceProvider.GetRequiredService<DashboardPage>();
        await this.Navigation.PushAsync(page);
    }
}
