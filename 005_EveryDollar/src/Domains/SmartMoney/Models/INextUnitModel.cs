/*
 * Exposes one upcoming unit model and a cancellable LoadAsync.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface INextUnitModel : INotifyPropertyChanged
{
	IUnitModel NextUnit { get; }

	Task LoadAsync(CancellationToken cancellationToken);
}
