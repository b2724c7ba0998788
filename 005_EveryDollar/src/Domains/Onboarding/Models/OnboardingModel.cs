/*
 * Tracks onboarding progress from a prompt-sentiment unit that LoadAsync fetches, and exposes
 * flags derived from it. Until a load succeeds, IsComplete and IsInProgress both stay false, so
 * the model reports itself eligible. A failed fetch leaves earlier values as they were.
 * HasPreviouslyShownOnboarding is read from the settings repository each time rather than stored.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.Onboarding.Models;

public class OnboardingModel : ObservableObject, IOnboardingModel
{
    public bool IsComplete { get; private set; }
    public bool IsInProgress { get; private set; }
    public bool HasPreviouslyShownOnboarding => settingsRepository.HasPreviouslyShownOnboarding;
    public bool IsPromptSentimentOnboardingEligible => !IsComplete && !IsInProgress;

    private readonly IPromptSentimentRepository promptSentimentRepository;
    private readonly ISettingsRepository settingsRepository;

    public OnboardingModel(
        IPromptSentimentRepository promptSentimentRepository,
        ISettingsRepository settingsRepository
    )
    {
        this.promptSentimentRepository = promptSentimentRepository;
        this.settingsRepository = settingsRepository;
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var result = await promptSentimentRepository.GetUnitAsync("everydollar-onboarding",
            "onboarding", cancellationToken);

        if (!result.IsSuccessful)
        {
            return;
        }

        IsComplete = result.Data.IsComplete;
        // In progress means not complete with at least one taking recorded; an incomplete unit
        // with 0 takings gives false for both flags.
        IsInProgress = !result.Data.IsComplete && result.Data.Takings.Count != 0;

        // The setters are plain private ones, so change notifications are raised by hand here.
        OnPropertyChanged(nameof(IsComplete));
        OnPropertyChanged(nameof(IsInProgress));
    }
}
