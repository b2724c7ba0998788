/*
 * Registers the dashboard favorites services: the favorites model as one shared instance for the
 * app's lifetime, and the tile list view model freshly for each request.
 */
using EveryDollar.Domains.UserDashboard.Models;
using EveryDollar.Domains.UserDashboard.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.UserDashboard;

public static class DashboardBootstrapper
{
    public static IServiceCollection AddDashboard(this IServiceCollection services)
    {
        services.AddSingleton<IFavoritesDashboardModel, FavoritesDashboardModel>();
        // Transient, so each resolution yields a new view model around the shared model.
        services.AddTransient<BudgetFavoritesTileListViewModel>();
         
        return services;
    }
}
