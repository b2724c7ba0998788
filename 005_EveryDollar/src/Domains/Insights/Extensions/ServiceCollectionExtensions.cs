/*
 * Registers the insights repository, model and view models with dependency injection. AddInsights
 * runs its three private helpers in order and returns the same collection for chaining.
 */
using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.Repositories;
using EveryDollar.Domains.Insights.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Insights.Extensions;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Adds services required for insights to the specified <see cref="IServiceCollection"/>.
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> to add services to.</param>
    /// <returns>The <see cref="IServiceCollection"/>.</returns>
    public static IServiceCollection AddInsights(this IServiceCollection services)
    {
        services.AddServices();
        services.AddModels();
        services.AddViewModels();

        return services;
    }

    private static void AddServices(this IServiceCollection services)
    {
        // The repository is a singleton, so one instance serves every consumer for the container's
        // lifetime.
        services.AddSingleton<IInsightsRepository, InsightsRepository>();
    }

    private static void AddModels(this IServiceCollection services)
    {
        // The model is a singleton, so all view models share one InsightsModel and its cached
        // timeframe, totals and budgets.
        services.AddSingleton<IInsightsModel, InsightsModel>();
    }

    private static void AddViewModels(this IServiceCollection services)
    {
        // View models are transient, so each resolution builds a new instance, and all of them are
        // backed by the shared model.
        services.AddTransient<IInsightsViewModel, InsightsViewModel>();
        
        services.AddTransient<IIncomeSpentViewModel, IncomeSpentViewModel>();
        services.AddTransient<IMonthlyIncomeViewModel, MonthlyIncomeViewModel>();
        services.AddTransient<ISpendingBreakdownViewModel, SpendingBreakdownViewModel>();
        services.AddTransient<ISpendingTotalsViewModel, SpendingTotalsViewModel>();
    }
}
