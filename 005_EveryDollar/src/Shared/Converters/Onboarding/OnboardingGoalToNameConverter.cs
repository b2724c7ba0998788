/*
 * Maps an OnboardingGoal to its display name for XAML bindings; any other value, null included,
 * yields an empty string.
 */
using System.Globalization;
using EveryDollar.Domains.Onboarding.Models;

namespace EveryDollar.Shared.Converters.Onboarding;

/// <summary>
/// Converter for converting an OnboardingGoal to the corresponding OnboardingGoal_DisplayName string
/// </summary>
public class OnboardingGoalToNameConverter : BaseValueConverter, Microsoft.Maui.Controls.Xaml.IMarkupExtension
{
    public override object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
    {
        if(value is OnboardingGoal goal)
        {
            return goal.ToDisplayName();
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns itself, so XAML can create the converter inline without a resource entry.
    /// </summary>
    public object ProvideValue(System.IServiceProvider serviceProvider) => this;
}
