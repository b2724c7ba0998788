/*
 * Fetches the module with the fixed slug and exposes up to three of its units that are not yet
 * complete, in the module's own order.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class NextThreeUnitsModel : ObservableObject, INextThreeUnitsModel
{
    private readonly IPromptSentimentRepository promptSentimentRepository;
    private List<IUnitModel>? nextThreeUnits;

    public NextThreeUnitsModel(IPromptSentimentRepository promptSentimentRepository)
    {
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public List<IUnitModel>? NextThreeUnits
    {
        get => nextThreeUnits;
        private set => SetProperty(ref nextThreeUnits, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        const string CoreSlug = "intake-essential-units";
        const int UnitCount = 3;

        RepositoryResult<IModuleModel> result = await promptSentimentRepository.GetModuleAsync(CoreSlug, cancellationToken);

        if (result.IsSuccessful)
        {
            // Yields fewer than three, or an empty list, when fewer incomplete units remain. On a
            // failed result NextThreeUnits keeps its previous value, which is null before the
            // first success.
            NextThreeUnits = result.Data!.Units.Where(u => !u.IsComplete).Take(UnitCount).ToList();
        }
    }
}
