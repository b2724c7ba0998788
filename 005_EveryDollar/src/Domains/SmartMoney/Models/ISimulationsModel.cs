/*
 * Exposes three debt snowball projections, for the baseline, the committed recommendations and all
 * recommendations. Each has its own cancellable load method, so each can be loaded independently.
 */
using System.ComponentModel;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface ISimulationsModel : INotifyPropertyChanged
{
    DebtSnowball BaselineDebtSnowball { get; }

    DebtSnowball CommittedDebtSnowball { get; }

    DebtSnowball AllRecommendationsDebtSnowball { get; }

    Task LoadBaselineAsync(CancellationToken cancellationToken);

    Task LoadCommittedAsync(CancellationToken cancellationToken);

    Task LoadAllRecommendationsAsync(CancellationToken cancellationToken);
}
