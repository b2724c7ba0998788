/*
 * Registers the SmartMoney eligibility service as one shared instance, so all consumers see the
 * same eligibility event.
 */
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.SmartMoney
{
    public static class Bootstrapper
    {
        public static void AddSmartMoneyEligibility(this IServiceCollection services)
        {
            services.AddSingleton<ISmartMoneyEligibilityService, SmartMoneyEligibilityService>();
        }
    }
}
