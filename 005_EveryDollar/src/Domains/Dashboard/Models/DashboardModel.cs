/*
 * Observable dashboard state that loads its components through the repository and notifies
 * bindings when the list is replaced. Until LoadAsync succeeds, Components is an empty list.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Dashboard.Models.Components;
using EveryDollar.Domains.Dashboard.Services;

namespace EveryDollar.Domains.Dashboard.Models;

public class DashboardModel : ObservableObject, IDashboardModel
{
    private readonly IDashboardRepository _dashboardRepository;
    private List<IDashboardComponent>? components;

    public DashboardModel(IDashboardRepository dashboardRepository)
    {
        _dashboardRepository = dashboardRepository;
        components = new List<IDashboardComponent>();
    }

    public List<IDashboardComponent>? Components
    {
        get => components;
        // SetProperty raises PropertyChanged only when the new reference differs from the stored
        // one.
        private set => SetProperty(ref components, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var result = await _dashboardRepository.GetDashboardAsync(cancellationToken);

        // On failure Components keeps its previous value, so an earlier load or the initial empty
        // list stays visible.
        if (result.IsSuccessful)
        {
            // Missing data or a null list becomes an empty list, so Components is non-null after
            // any successful load.
            Components = result.Data?.Components ?? new();
        }
    }
}
