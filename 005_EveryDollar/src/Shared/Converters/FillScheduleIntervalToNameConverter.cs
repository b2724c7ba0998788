using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters;

public class FillScheduleIntervalToNameConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A value that is not a FillScheduleInterval, null included, shows as an empty string.
        return value is FillScheduleInterval interval
            ? interval.ToDisplayName()
            : string.Empty;
    }

    /// <summary>
    /// Provides a value for markup extension
    /// </summary>
    /// <param name="serviceProvider">Service provider</param>
    /// <returns>This instance for nested converters</returns>
    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
