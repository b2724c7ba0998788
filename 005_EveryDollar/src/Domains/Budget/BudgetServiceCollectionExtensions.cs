/*
 * Registers the budget domain's repositories, factories, services and view models with the
 * dependency injection container. Most are singletons, so every consumer shares one instance for
 * the container's lifetime. The rating alert, reset, item selection and create-budget view models
 * are transient and built fresh on each resolution. One registration picks between two refresh
 * view model implementations from a feature flag.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.Factories;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.Budget;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Domains.Budget.Services.Reminders;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Factories;
using EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget;

public static class BudgetServiceCollectionExtensions
{
    public static void AddBudget(this IServiceCollection services)
    {
        services.AddSingleton<IBudgetRepository, BudgetRepository>();
        services.AddSingleton<IBudgetItemModelFactory, BudgetItemModelFactory>();
        services.AddSingleton<IBudgetItemCellViewModelFactory, BudgetItemCellViewModelFactory>();
        services.AddSingleton<IRemindersRepository, RemindersRepository>();
        services.AddSingleton<IScheduleReminderService, ScheduleReminderService>();
        services.AddSingleton<IScheduleNotifications, ScheduleNotifications>();
        // Transient, unlike its neighbours: each consumer that resolves it gets its own instance.
        services.AddTransient<IRatingAlertService, RatingAlertService>();
        services.AddSingleton<IBudgetsModel, BudgetsModel>();
        services.AddSingleton<BudgetsViewModel>();
        services.AddSingleton<BudgetPickerViewModel>();
        services.AddSingleton<BudgetHeaderViewModel>();
        // Because this is a singleton, the factory runs only on the first resolution, so
        // BudgetVirtualListViewEnabled is read once; changing the flag later does not swap the
        // implementation for the life of the container.
        services.AddSingleton<IBudgetItemsRefreshViewModel>(sp =>
        {
            var features = sp.GetRequiredService<IAppFeatures>();

            // Both branches take the same six dependencies in the same order; true builds
            // BudgetItemsRefreshViewModel, false builds BudgetItemsRefreshViewModelOld, and
            // consumers only see the IBudgetItemsRefreshViewModel interface.
            return features.BudgetVirtualListViewEnabled
                ? new BudgetItemsRefreshViewModel(
                    sp.GetRequiredService<IBudgetsModel>(),
                    sp.GetRequiredService<IBudgetItemCellViewModelFactory>(),
                    features,
                    sp.GetRequiredService<Common.CustomerEngagement.IContentCardsModel>(),
                    sp.GetRequiredService<global::EveryDollar.Shared.Navigation.INavigationService>(),
                    sp.GetRequiredService<ILocalDataService>())
                : new BudgetItemsRefreshViewModelOld(
                    sp.GetRequiredService<IBudgetsModel>(),
                    sp.GetRequiredService<IBudgetItemCellViewModelFactory>(),
                    features,
                    sp.GetRequiredService<Common.CustomerEngagement.IContentCardsModel>(),
                    sp.GetRequiredService<global::EveryDollar.Shared.Navigation.INavigationService>(),
                    sp.GetRequiredService<ILocalDataService>());
        });
        services.AddSingleton<IBudgetViewStateViewModel, BudgetViewStateViewModel>();
        // Each resolution creates a new instance, so state from an earlier reset, selection or
        // create flow does not carry over to the next one.
        services.AddTransient<IResetBudgetViewModel, ResetBudgetViewModel>();
        services.AddTransient<SelectBudgetItemsViewModel>();

        services.AddTransient<CreateBudgetViewModel>();
    }
}
