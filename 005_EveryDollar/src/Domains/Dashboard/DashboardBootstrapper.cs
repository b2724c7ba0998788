/*
 * Registers the dashboard's view models, models, component templates, template selector, page and
 * repository with the dependency-injection container. Transient entries produce a new instance on
 * every resolution. Singleton entries are built once and shared by every consumer for the
 * container's lifetime, so state held in them survives page navigation. The same collection is
 * returned so the call can be chained with other registrations.
 */
using EveryDollar.Domains.Dashboard.Models;
using EveryDollar.Domains.Dashboard.Services;
using EveryDollar.Domains.Dashboard.Templates;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Domains.Dashboard.ViewModels.Factories;
using EveryDollar.Domains.Dashboard.Views;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Shared.PersonalizedContent.ViewModels;
using EveryDollar.Shared.User.ViewModels.Profile;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Dashboard;

public static class DashboardBootstrapper
{
    public static IServiceCollection AddDashboard(this IServiceCollection services)
    {
        // The page-level view models are transient, so each resolution of the dashboard gets fresh
        // header and page state.
        services.AddTransient<DashboardHeaderViewModel>();
        services.AddTransient<HeaderIconViewModel>();
        services.AddTransient<IDashboardViewModel, DashboardViewModel>();

        //MODELS
        services.AddSingleton<IIntakeSurveyModel, IntakeSurveyModel>();
        // These models are singletons, so any data they cache is shared by every view model that
        // receives them.
        services.AddSingleton<ISimulationsModel, SimulationsModel>();
        services.AddSingleton<IRecommendationsModel, RecommendationsModel>();
        services.AddSingleton<INextThreeUnitsModel, NextThreeUnitsModel>();

        // A single factory instance is shared; the component view models it may resolve are
        // transient, so each one it obtains is new.
        services.AddSingleton<IDashboardComponentViewModelFactory, DashboardComponentViewModelFactory>();

        services.AddTransient<IDebtScoreboardComponentViewModel, DebtScoreboardComponentViewModel>();
        services.AddTransient<IPersonalizedContentComponentViewModel, PersonalizedContentComponentViewModel>();
        services.AddTransient<IFeedbackComponentViewModel, FeedbackComponentViewModel>();
        services.AddTransient<ILessonsComponentViewModel, LessonsComponentViewModel>();
        services.AddTransient<IToDoViewModel, ToDoViewModel>();
        services.AddTransient<IWheelOfHappinessComponentViewModel, WheelOfHappinessComponentViewModel>();
        services.AddTransient<IDebtComponentViewModel, DebtComponentViewModel>();
        services.AddTransient<ISmartMoneyLockedStateComponentViewModel, SmartMoneyLockedStateComponentViewModel>();

        services.AddTransient<DebtScoreboardComponentTemplate>();
        services.AddTransient<PersonalizedContentComponentTemplate>();
        services.AddTransient<FeedbackComponentTemplate>();
        services.AddTransient<ToDoComponentTemplate>();
        services.AddTransient<DebtComponentTemplate>();
        services.AddTransient<WheelOfHappinessComponentTemplate>();
        services.AddTransient<SmartMoneyLockedStateComponentTemplate>();

        // One selector instance serves the whole app, so it must not hold per-page state.
        services.AddSingleton<DashboardComponentTemplateSelector>();

        services.AddTransient<DashboardPage>();

        services.AddSingleton<IDashboardModel, DashboardModel>();

        // The repository is a singleton, shared by whichever consumers resolve it.
        services.AddSingleton<IDashboardRepository, DashboardRepository>();

        return services;
    }
}
