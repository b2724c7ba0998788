/*
 * Sends bound RdsRadius tokens through ToRadius to the Radius table, whose int is widened to
 * double, so md gives 8.0. Null or non-token input uses sm and gives 4.0. ProvideValue returns the
 * instance so XAML can create the converter inline.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class RadiusConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsRadius Default = RdsRadius.sm;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsRadius symbol ? symbol.ToRadius() : Default.ToRadius();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
