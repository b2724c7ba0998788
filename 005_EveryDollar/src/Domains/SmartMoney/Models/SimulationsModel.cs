/*
 * Loads and holds three debt snowball results from the repository: a baseline, a simulation using
 * committed recommendations and a simulation using all recommendations. Each Load method fills
 * only its own property, so callers may run them in any order or alone, and each property stays
 * null until its load first succeeds. The properties have private setters and raise change notices
 * through SetProperty when a differing value is stored.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.DebtSnowball.Models;
using EveryDollar.Shared.DebtSnowball.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class SimulationsModel : ObservableObject, ISimulationsModel
{
    private DebtSnowball? baselineDebtSnowball;
    private DebtSnowball? commitedDebtSnowball;
    private DebtSnowball? allRecommendationsDebtSnowball;
    private readonly IDebtSnowballRepository debtSnowballRepository;

    public SimulationsModel(IDebtSnowballRepository debtSnowballRepository)
    {
        this.debtSnowballRepository = debtSnowballRepository;
    }

    public DebtSnowball? BaselineDebtSnowball
    {
        get => this.baselineDebtSnowball;
        private set => this.SetProperty(ref this.baselineDebtSnowball, value);
    }

    public DebtSnowball? CommittedDebtSnowball
    {
        get => this.commitedDebtSnowball;
        private set => this.SetProperty(ref this.commitedDebtSnowball, value);
    }

    public DebtSnowball? AllRecommendationsDebtSnowball
    {
        get => this.allRecommendationsDebtSnowball;
        private set => this.SetProperty(ref this.allRecommendationsDebtSnowball, value);
    }

    public async Task LoadBaselineAsync(CancellationToken cancellationToken)
    {
        var result = await this.debtSnowballRepository.GetBaselineDebtSnowballAsync(cancellationToken);
        // On a failed result the call returns quietly and the property keeps its previous value,
        // either null or an earlier snowball. The two other load methods behave the same way.
        if (result.IsSuccessful)
        {
            this.BaselineDebtSnowball = result.Data!;
        }
    }

    public async Task LoadCommittedAsync(CancellationToken cancellationToken)
    {
        var result = await this.debtSnowballRepository
            .SimulateDebtSnowballUsingCommittedRecommendationsAsync(cancellationToken);
        if (result.IsSuccessful)
        {
            this.CommittedDebtSnowball = result.Data!;
        }
    }

    public async Task LoadAllRecommendationsAsync(CancellationToken cancellationToken)
    {
        var result = await this.debtSnowballRepository
            .SimulateDebtSnowballUsingAllRecommendationsAsync(cancellationToken);
        if (result.IsSuccessful)
        {
            this.AllRecommendationsDebtSnowball = result.Data!;
        }
    }
}
