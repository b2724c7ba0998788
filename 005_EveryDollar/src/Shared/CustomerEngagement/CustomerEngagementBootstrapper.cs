/*
 * Registers the customer engagement types with the dependency injection container and returns the
 * same collection for chaining. The content cards model, in-app task and Braze service are
 * singletons shared by every consumer, while the feed and ad slot view models are transient, so
 * each resolution builds a new instance.
 */
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using EveryDollar.Common.CustomerEngagement;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.CustomerEngagement
{
    public static class CustomerEngagementBootstrapper
    {
        public static IServiceCollection AddCustomerEngagement(this IServiceCollection services)
        {
            services.AddSingleton<IContentCardsModel, ContentCardsModel>();
            services.AddSingleton<InAppTask>();
            services.AddSingleton<Services.IBrazeService, Services.BrazeService>();

            services.AddTransient<IContentFeedViewModel, ContentFeedViewModel>();
            services.AddTransient<BudgetAdSlotViewModel>();
            services.AddTransient<ProfileAdSlotViewModel>();
            services.AddTransient<TransactionsAdSlotViewModel>();
            services.AddTransient<BudgetGuidanceSlotViewModel>();

            return services;
        }
    }
}
