/*
 * Picks an icon name from a recommendation task status for XAML. Completed gives "check_filled"
 * and any other value, null included, gives "flame". ProvideValue returns the instance, so markup
 * can use the converter inline.
 */
using System.Globalization;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Shared.Converters;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Converters;

public class RecommendationStatusToIconConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not RecommendationTaskStatus.Completed)
        {
            return "flame";
        }

        return "check_filled";
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
