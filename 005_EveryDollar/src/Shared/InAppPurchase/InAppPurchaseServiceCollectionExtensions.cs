using EveryDollar.Shared.BffClient;
using EveryDollar.Shared.InAppPurchase.Models;
using EveryDollar.Shared.InAppPurchase.Remote;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Mobile.InAppPurchase;
using Lorrivik.Mobile.InAppPurchase.InAppBillingPlugin;

namespace EveryDollar.Shared.InAppPurchase
{
    /// <summary>
    /// Call once during startup, before the service provider is built.
    /// </summary>
    public static class InAppPurchaseServiceCollectionExtensions
    {
        /// <summary>
        /// Registers in-app purchasing services into the <see cref="IServiceCollection"/>. This includes 
        /// the <see cref="ISubscriptionClient"/>, <see cref="IInAppBillingPluginWrapper"/>, <see cref="IPurchaser"/>,
        /// and <see cref="SubscriptionPurchaseActivator"/>
        /// </summary>
        public static IServiceCollection AddInAppPurchasing(this IServiceCollection services)
        {
            // All three are singletons, so any state they hold is shared across the whole app for
            // its lifetime.
            services.AddSingleton<IPurchaseActivator, SubscriptionPurchaseActivator>();
            services.AddSingleton<IInAppBillingPluginWrapper, InAppBillingPluginWrapper>();
            services.AddSingleton<IPurchaser, InAppBillingPurchaser>();
            // The subscription client uses the source-generated JSON context, so request and
            // response models must be registered in that context.
            services.AddBffClient<ISubscriptionClient>(SubscriptionClientJsonContext.Default);

            return services;
        }
    }
}
