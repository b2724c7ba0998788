/*
 * Registers three budget and smart-money adapters as singletons, so each interface resolves to one
 * shared instance for the container's lifetime.
 */
using EveryDollar.Shared.Budget;
using EveryDollar.Shared.SmartMoney;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared;

public static class SharedAdaptersBootstrapper
{
    public static void AddSharedAdapters(this IServiceCollection services)
    {
        services.AddSingleton<ISmartMoneyBudgetDomainAdapter, SmartMoneyBudgetDomainAdapter>();
        services.AddSingleton<IWheelOfHappinessDashboardBudgetDomainAdapter, WheelOfHappinessDashboardBudgetDomainAdapter>();
        services.AddSingleton<IPersonalizedContentSmartMoneyDomainAdapter, PersonalizedContentSmartMoneyDomainAdapter>();
    }
}
