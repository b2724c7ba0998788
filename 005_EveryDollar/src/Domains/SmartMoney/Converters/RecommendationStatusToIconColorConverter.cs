/*
 * Picks an icon tint from a recommendation task status for XAML bindings. Only Completed yields
 * the design system's Foliage color; every other value yields null. ProvideValue returns this same
 * instance, so the converter can be declared inline in markup.
 */
using System.Globalization;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Shared.Converters;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Converters;

public class RecommendationStatusToIconColorConverter : BaseValueConverter, IMarkupExtension
{
    public override object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The pattern match also fails for null or a non-status object, so those inputs return
        // null too.
        if (value is not RecommendationTaskStatus.Completed)
        {
            return null;
        }
        
        return RdsColors.Foliage.ToColor();
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
