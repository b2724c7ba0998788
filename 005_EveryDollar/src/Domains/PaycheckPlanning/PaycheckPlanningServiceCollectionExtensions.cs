/*
 * Registers the paycheck planning types with the dependency injection container. Repositories, the
 * sync service, the guidance, plan and buffer models and the header and status view models are
 * singletons, so every consumer shares one instance and its state. The guidance, main and
 * buffer-editing view models are transient, so each resolve builds a fresh one over those shared
 * models.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.PaycheckPlanning.Services;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.PaycheckPlanning
{
    public static class PaycheckPlanningServiceCollectionExtensions
    {
        public static IServiceCollection AddPaycheckPlanning (this IServiceCollection services)
        {
            services.AddSingleton<IFillScheduleRepository, FillScheduleRepository>();
            services.AddSingleton<IPaycheckPlanningSyncService, PaycheckPlanningSyncService>();
            services.AddSingleton<IPaycheckPlanningGuidanceModel, PaycheckPlanningGuidanceModel>();
            services.AddSingleton<IBudgetBufferRepository, BudgetBufferRepository>();
            services.AddSingleton<IPlanModel, PlanModel>();
            // The header and status view models subscribe to the shared plan model in their
            // constructors, so as singletons they stay subscribed for the container's lifetime.
            services.AddSingleton<FillPlanHeaderViewModel>();
            services.AddSingleton<FillPlanStatusViewModel>();
            services.AddSingleton<IBudgetBufferModel, BudgetBufferModel>();
            services.AddTransient<PaycheckPlanningGuidanceViewModel>();
            services.AddTransient<PaycheckPlanningViewModel>();
            services.AddTransient<EditBudgetBufferViewModel>();
            return services;
        }
    }
}
