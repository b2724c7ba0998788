/*
 * Maps a dashboard component model to its view model.
 */
using EveryDollar.Domains.Dashboard.Models.Components;

namespace EveryDollar.Domains.Dashboard.ViewModels.Factories;

public interface IDashboardComponentViewModelFactory
{
    IDashboardComponentViewModel Create(IDashboardComponent component);
}
