/*
 * Debug page that fetches the unified playlist units from the personalized content repository,
 * maps each one to a display record and raises a change notification so bound views refresh.
 * Tapping a unit opens its page modally. The constructor starts the load without awaiting it, so
 * Units stays empty until the fetch finishes.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.PersonalizedContent.Services;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.PersonalizedContent.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.DebugMenu;

public partial class LessonLibraryDebugPage
{
    public IEnumerable<UnitRecord> Units { get; private set; } = [];

    public LessonLibraryDebugPage()
    {
        InitializeComponent();
        LoadLessonLibraryUnits();
    }

    private async Task LoadLessonLibraryUnits()
    {
        RepositoryResult<List<UnitContract>> result = await PersonalizedContentRepository.GetUnifiedPlaylistUnitsAsync(CancellationToken.None);
        // Null Data yields an empty list. A unit counts as complete if any taking has a finish
        // time. Duration uses integer division, so 150 seconds shows "2 min".
        Units = result.Data?.Select(unitContract => new UnitRecord
        {
            ModuleSlug = unitContract.ModuleSlug,
            Slug = unitContract.Slug,
            Title = unitContract.Title,
            IsComplete = unitContract.Takings.Exists(t => t.FinishedAt.HasValue),
            ImageUri = string.IsNullOrWhiteSpace(unitContract.ImageUri) ? "article_icon" : unitContract.ImageUri,
            EstimatedDuration = $"{unitContract.TimeEstimateSeconds / 60} min"
        }).ToList() ?? [];
        OnPropertyChanged(nameof(Units));
    }
    
    /// <summary>
    /// Field initializers run before the constructor body, so the repository is resolved before
    /// LoadLessonLibraryUnits uses it.
    /// </summary>
    private readonly IPersonalizedContentRepository PersonalizedContentRepository = Startup.ServiceProvider.GetRequiredService<IPersonalizedContentRepository>();

    [RelayCommand]
    private static async Task OnGoToUnitTappedAsync(UnitRecord unitRecord)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.Navigation.PushModalAsync(new UnitPage
            {
                ModuleSlug = unitRecord.ModuleSlug,
                UnitSlug = unitRecord.Slug,
                CompletionRoute = ".."
            });
        });
    }
}
