/*
 * Exposes fill plans as a read-only observable collection, with loading and setup flags that
 * callers may set. InitializationTask is nullable, so check it before awaiting.
 * RefreshFillPlansAsync is the cancellable refresh call.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

public interface IPlanModel : INotifyPropertyChanged, IDisposable
{
    Task? InitializationTask { get; }

    IReadOnlyObservableCollection<FillPlanModel> FillPlans { get; }

    bool IsLoading { get; set; }

    bool IsPlanSetup { get; set; }

    DateTime? LoadCompleteDateTime { get; set; }

    decimal MaxAmountAvailable { get; }

    Task RefreshFillPlansAsync(CancellationToken cancellationToken);
}
