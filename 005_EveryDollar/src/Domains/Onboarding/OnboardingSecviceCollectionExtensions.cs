/*
 * Registers the onboarding goal page view model as transient, so every resolution yields a new
 * instance, and returns the collection for chaining.
 */
using EveryDollar.Domains.Onboarding.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Onboarding;

public static class OnboardingSecviceCollectionExtensions
{
    public static IServiceCollection AddOnboarding(this IServiceCollection services)
    {
        services.AddTransient<OnboardingGoalPageViewModel>();
        return services;
    }
}
