/*
 * Exposes a list of upcoming unit models with a cancellable LoadAsync.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface INextThreeUnitsModel : INotifyPropertyChanged
{
	List<IUnitModel> NextThreeUnits { get; }

	Task LoadAsync(CancellationToken cancellationToken);
}
