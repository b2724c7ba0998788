/*
 * Holds the selected, getting-started and next unit models. A unit is loaded synchronously from a
 * module object by slug, or asynchronously by module and unit slugs or by a unit Uri.
 * ClearSelectedUnit resets the selection.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IUnitsModel : INotifyPropertyChanged
{
	IUnitModel SelectedUnit { get; }
	IUnitModel GettingStartedUnit { get; }
	IUnitModel NextUnit { get; }

	void ClearSelectedUnit();
	void LoadUnit(IModuleModel module, string unitSlug);

	Task LoadUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken);
	Task LoadUnitAsync(Uri unitUri, CancellationToken cancellationToken);
	Task LoadGettingStartedUnitAsync(CancellationToken cancellationToken);
	Task LoadNextUnitAsync(CancellationToken cancellationToken);
}
