/*
 * Describes the debt dashboard component, which loads its data asynchronously.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface IDebtComponentViewModel : IDashboardComponentViewModel
{
    Task LoadDataAsync();
}
