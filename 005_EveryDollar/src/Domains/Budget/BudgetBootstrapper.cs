/*
 * Registers the budget domain's repositories, factories, reminder services, models and view models
 * with the dependency injection container, as an extension method called while services are
 * configured. Most are singletons, so every consumer shares one instance and any state it holds.
 * The two view models registered last are transient.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.Factories;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Domains.Budget.Services.Reminders;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Factories;
using EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget
{
    public static class BudgetBootstrapper
    {
        public static void AddBudget(this IServiceCollection services)
        {
            services.AddSingleton<IBudgetRepository, BudgetRepository>();
            services.AddSingleton<IBudgetItemModelFactory, BudgetItemModelFactory>();

            services.AddSingleton<IBudgetItemCellViewModelFactory, BudgetItemCellViewModelFactory>();

            services.AddSingleton<IRemindersRepository, RemindersRepository>();
            services.AddSingleton<IScheduleReminderService, ScheduleReminderService>();
            // Registered only by its concrete type, so consumers must depend on DateTimeProvider
            // itself rather than an interface.
            services.AddSingleton<DateTimeProvider>();

            // These singletons keep one instance for the container's lifetime, so every page that
            // resolves them sees the same state.
            services.AddSingleton<IBudgetsModel, BudgetsModel>();
            services.AddSingleton<BudgetsViewModel>();
            services.AddSingleton<BudgetPickerViewModel>();
            services.AddSingleton<BudgetHeaderViewModel>();
            services.AddSingleton<IBudgetItemsRefreshViewModel, BudgetItemsRefreshViewModel>();
            services.AddSingleton<IBudgetViewStateViewModel, BudgetViewStateViewModel>();

            // Transient: each resolution gets a new instance, so nothing carries over between uses
            // of these screens.
            services.AddTransient<SelectBudgetItemsViewModel>();
            services.AddTransient<CreateBudgetViewModel>();
        }
    }
}
