/*
 * Goals a user can pick during onboarding.
 */
namespace EveryDollar.Domains.Onboarding.Models;

public enum OnboardingGoal
{
    PayOffDebt,
    SaveForRetirement,
    StopLivingPaycheckToPaycheck,
    PayForKidsCollege,
    SaveForHome,
    Travel
}
