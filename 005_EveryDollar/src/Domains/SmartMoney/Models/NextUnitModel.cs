/*
 * Fetches the module with the fixed slug and exposes the first of its units that is not yet
 * complete as NextUnit.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class NextUnitModel : ObservableObject, INextUnitModel
{
    private readonly IPromptSentimentRepository promptSentimentRepository;
    private IUnitModel? nextUnit;

    public NextUnitModel(IPromptSentimentRepository promptSentimentRepository)
    {
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public IUnitModel? NextUnit
    {
        get => nextUnit;
        private set => SetProperty(ref nextUnit, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        const string CoreSlug = "intake-essential-units";

        RepositoryResult<IModuleModel> result = await promptSentimentRepository.GetModuleAsync(CoreSlug, cancellationToken);

        if (result.IsSuccessful)
        {
            // Find returns null when every unit is complete. On a failed result NextUnit keeps its
            // previous value, which is null before the first success.
            NextUnit = result.Data!.Units.Find(u => !u.IsComplete);
        }
    }
}
