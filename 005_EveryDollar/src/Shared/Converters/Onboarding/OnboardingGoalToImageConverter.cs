using System.Globalization;
using EveryDollar.Domains.Onboarding.Models;

namespace EveryDollar.Shared.Converters.Onboarding;

/// <summary>
/// Method for converting an OnboardingGoal to the corresponding onboarding_* Image string
/// </summary>
public class OnboardingGoalToImageConverter : BaseValueConverter, Microsoft.Maui.Controls.Xaml.IMarkupExtension
{
    public override object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
    {
        if(value is OnboardingGoal goal)
        {
            return goal.ToImage();
        }
        
        // Any value that is not an OnboardingGoal, including null, falls back to the
        // onboarding_chain image, so the bound image always gets a source.
        return "onboarding_chain";
    }
    
    /// <summary>
    /// Returning this lets XAML use the converter inline as a markup extension.
    /// </summary>
    public object ProvideValue(System.IServiceProvider serviceProvider) => this;
}
