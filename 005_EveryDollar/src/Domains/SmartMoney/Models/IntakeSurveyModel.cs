/*
 * Works out whether the user still has to take the recommendation intake survey, first from a
 * stored settings flag and otherwise from the survey unit's takings fetched through the
 * repository. LoadAsync sets NeedsToTakeIntakeSurvey, which raises change notifications. Once a
 * finished taking is found, it stores the flag so later loads skip the request.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Services;
using Microsoft.IdentityModel.Tokens;

namespace EveryDollar.Domains.SmartMoney.Models;

public class IntakeSurveyModel : ObservableObject, IIntakeSurveyModel
{
    private readonly IPromptSentimentRepository _promptSentimentRepository;
    private readonly ISettingsRepository _settingsRepository;
    private bool needsToTakeIntakeSurvey;

    public IntakeSurveyModel(IPromptSentimentRepository promptSentimentRepository, ISettingsRepository settingsRepository)
    {
        _promptSentimentRepository = promptSentimentRepository;
        _settingsRepository = settingsRepository;
        // Starts as true, so a load that has not run yet or that failed leaves the survey shown.
        NeedsToTakeIntakeSurvey = true;
    }

    public bool NeedsToTakeIntakeSurvey
    {
        get => needsToTakeIntakeSurvey;
        private set => SetProperty(ref needsToTakeIntakeSurvey, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        if (_settingsRepository.HasTakenSmartMoneyOnboardingSurvey)
        {
            NeedsToTakeIntakeSurvey = false;
            return;
        }

        var result = await _promptSentimentRepository.GetUnitAsync("intake-surveys", "recommendation-intake-survey", cancellationToken);
        if (!result.IsSuccessful)
        {
            return;
        }
        var unit = result.Data!;

        // True when there are no takings or none has a FinishedAt; one finished taking among
        // several is enough to make it false.
        NeedsToTakeIntakeSurvey = unit.Takings == null || (unit.Takings.IsNullOrEmpty() || unit.Takings.TrueForAll(taking => !taking.FinishedAt.HasValue));

        if (!NeedsToTakeIntakeSurvey)
        {
            await _settingsRepository.SetHasTakenSmartMoneyOnboardingSurvey(true);
        }
    }
}
