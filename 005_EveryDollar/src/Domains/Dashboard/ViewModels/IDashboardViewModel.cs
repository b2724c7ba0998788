/*
 * Exposes the component view models as a read-only list with a synchronous load.
 */
namespace EveryDollar.Domains.Dashboard.ViewModels;

public interface IDashboardViewModel
{
    IReadOnlyList<IDashboardComponentViewModel> ComponentViewModels { get; }
    void LoadComponents();
}
