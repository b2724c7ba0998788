/*
 * Describes the lessons component: loading and empty-state flags, the next three units and an
 * async load.
 */
using EveryDollar.Domains.SmartMoney.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface ILessonsComponentViewModel : IDashboardComponentViewModel
{
    bool IsLoading { get; }
    bool IsEmptyState { get; }
    List<IUnitModel> NextThreeUnits { get; }
    Task LoadDataAsync();
}
