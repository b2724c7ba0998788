/*
 * Turns a bound RdsColors token into a Brush through ToBrush for XAML bindings, and a null or
 * non-token value falls back to Default. ProvideValue returns the instance, so markup can create
 * the converter inline instead of taking it from resources.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class BrushConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsColors Default = RdsColors.Default;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsColors symbol ? symbol.ToBrush() : Default.ToBrush();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
