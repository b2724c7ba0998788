/*
 * Holds the dashboard's component list, with an async load and property-change notifications.
 */
using EveryDollar.Domains.Dashboard.Models.Components;
using System.ComponentModel;

namespace EveryDollar.Domains.Dashboard.Models;

public interface IDashboardModel : INotifyPropertyChanged
{
    List<IDashboardComponent> Components { get; }
    Task LoadAsync(CancellationToken cancellationToken);
}
