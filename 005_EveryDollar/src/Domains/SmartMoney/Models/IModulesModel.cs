/*
 * Holds the available modules and a selected module. SelectModule takes a module synchronously,
 * and LoadAsync is cancellable.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IModulesModel : INotifyPropertyChanged
{
	List<IModuleModel> Modules { get; }

	IModuleModel SelectedModule { get; }

	bool IsStarted { get; }

	Task LoadAsync(CancellationToken cancellationToken);

	void SelectModule(IModuleModel module);
}
