/*
 * Exposes a read-only buffer Amount with cancellable LoadAsync and SaveAsync, plus change
 * notification and disposal.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

public interface IBudgetBufferModel : INotifyPropertyChanged, IDisposable
{
	decimal Amount { get; }

	Task LoadAsync(CancellationToken cancellationToken);
	Task SaveAsync(decimal buffer, CancellationToken cancellationToken);
}
