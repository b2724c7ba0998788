/*
 * Binding-side counterpart of the LineHeight markup extension, reading the same LineHeight.Values
 * table via ToLineHeight, so a bound Loose token gives 1.5. Null or non-token input falls back to
 * Tight, which gives 1. ProvideValue returns this so XAML can create the converter inline.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class LineHeightConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsLineHeight Default = RdsLineHeight.Tight;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsLineHeight symbol ? symbol.ToLineHeight() : Default.ToLineHeight();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
