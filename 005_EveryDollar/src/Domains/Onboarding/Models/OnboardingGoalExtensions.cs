/*
 * Extension methods give each of six onboarding goals a display label and an image resource name,
 * and return an empty string for any other value.
 */
namespace EveryDollar.Domains.Onboarding.Models;

public static class OnboardingGoalExtensions
{
    /// <summary>
    /// Each `when goal is` guard matches exactly one enum member. An unlisted value, such as an
    /// integer cast to OnboardingGoal, gives an empty label rather than an exception.
    /// PayForKidsCollege is labeled "Save for Kids’ College" with a typographic apostrophe.
    /// </summary>
    public static string ToDisplayName(this OnboardingGoal onboardingGoal) =>
        onboardingGoal switch
        {
            var goal when goal is OnboardingGoal.PayOffDebt => "Pay Off Debt",
            var goal when goal is OnboardingGoal.SaveForRetirement => "Save for Retirement",
            var goal when goal is OnboardingGoal.StopLivingPaycheckToPaycheck => "Stop Living Paycheck to Paycheck",
            var goal when goal is OnboardingGoal.PayForKidsCollege => "Save for Kids’ College",
            var goal when goal is OnboardingGoal.SaveForHome => "Save for a Home",
            var goal when goal is OnboardingGoal.Travel => "Travel",
            _ => string.Empty,
        };

    /// <summary>
    /// Keep these six cases in step with ToDisplayName when adding a goal, because both switches
    /// fall back silently to an empty string.
    /// </summary>
    public static string ToImage(this OnboardingGoal onboardingGoal) =>
        onboardingGoal switch
        {
            var goal when goal is OnboardingGoal.PayOffDebt => "onboarding_chain",
            var goal when goal is OnboardingGoal.SaveForRetirement => "onboarding_money_coins",
            var goal when goal is OnboardingGoal.StopLivingPaycheckToPaycheck => "onboarding_progress",
            var goal when goal is OnboardingGoal.PayForKidsCollege => "onboarding_graduation_cap",
            var goal when goal is OnboardingGoal.SaveForHome => "onboarding_home",
            var goal when goal is OnboardingGoal.Travel => "onboarding_map",
            _ => string.Empty,
        };
}
