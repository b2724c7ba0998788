/*
 * Registers the app launch flow's models, strategies, view models and default strategy order with
 * dependency injection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;



namespace EveryDollar.Loading;

using Models;
using Strategies;
using ViewModels;

public static class LoadingBootstrapper
{
    /// <summary>
    /// All Services related to App Launch Flow.
    /// </summary>
    public static IServiceCollection AddLoading(this IServiceCollection services)
    {
        AddModels(services);
        AddStrategies(services);
        AddViewModels(services);
        AddAppLaunchFlowStrategyOrdersVariants(services);
        return services;
    }

    static void AddModels(this IServiceCollection services)
    {
        // Models and strategies are singletons, so every consumer shares one instance for the
        // app's lifetime.
        services.AddSingleton<IAppLaunchFlowStrategyModel, AppLaunchFlowStrategyModel>();
        services.AddSingleton<ILoadingModel, LoadingModel>();
        services.AddSingleton<Domains.Onboarding.Models.IOnboardingModel, Domains.Onboarding.Models.OnboardingModel>();
    }

    static void AddStrategies(this IServiceCollection services)
    {
        services.AddSingleton<IEveryDollarLaunchStrategy, EveryDollarLaunchStrategy>();
        services.AddSingleton<IOnboardingLaunchStrategy, OnboardingLaunchStrategy>();
    }

    static void AddViewModels(this IServiceCollection services)
    {
        services.AddTransient<StartViewModel>();
        // Unlike the other view models here, LoadingViewModel is a singleton, so each resolution
        // returns the same instance.
        services.AddSingleton<LoadingViewModel>();
        services.AddTransient<OutageViewModel>();
        services.AddTransient<EmailVerificationViewModel>();
    }

    static void AddAppLaunchFlowStrategyOrdersVariants(this IServiceCollection services)
    {
        // Only the default order variant is registered for this interface.
        services.AddSingleton<Models.IDefaultAppLaunchFlowStrategyOrder, DefaultAppLaunchFlowStrategyOrder>();
    }
}
