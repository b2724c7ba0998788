using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Dashboard.Models;
using EveryDollar.Domains.Dashboard.ViewModels.Factories;

namespace EveryDollar.Domains.Dashboard.ViewModels;

/// <summary>
/// The dashboard's cards, one view model per component of the loaded dashboard, in its order.
/// </summary>
public class DashboardViewModel : ObservableObject, IDashboardViewModel
{
    private readonly IDashboardModel dashboardModel;
    private readonly IDashboardComponentViewModelFactory componentViewModelFactory;
    private IReadOnlyList<IDashboardComponentViewModel> componentViewModels = new List<IDashboardComponentViewModel>();

    public DashboardViewModel(IDashboardModel dashboardModel, IDashboardComponentViewModelFactory componentViewModelFactory)
    {
        this.dashboardModel = dashboardModel;
        this.componentViewModelFactory = componentViewModelFactory;
    }

    public IReadOnlyList<IDashboardComponentViewModel> ComponentViewModels
    {
        get => componentViewModels;
        private set => SetProperty(ref componentViewModels, value);
    }

    public void LoadComponents()
    {
        // A null component list yields no cards. The list is built in full before assignment, so a
        // factory exception leaves the previous cards in place, and a success raises one change.
        ComponentViewModels = (dashboardModel.Components ?? new())
            .Select(componentViewModelFactory.Create)
            .ToList();
    }
}
