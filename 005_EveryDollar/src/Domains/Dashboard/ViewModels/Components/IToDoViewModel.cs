/*
 * Describes the to-do component: committed recommendations, a smart-money opt-in flag, and two
 * async loads, one with a shimmer and one without.
 */
using EveryDollar.Domains.SmartMoney.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface IToDoViewModel : IDashboardComponentViewModel
{
    List<IRecommendationModel> CommittedRecommendations { get; }
    Task LoadDataAsync();
    Task LoadDataNoShimmerAsync();
    bool IsOptedIntoSmartMoney { get; }
}
