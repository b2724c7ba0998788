/*
 * Resolves a bound RdsFontFamily token to its font family string from FontFamily.Values through
 * ToFontFamily. Anything that is not such a token, null included, gets the SourceSans entry.
 * ProvideValue returns the converter itself, so XAML can use it inline as a markup extension.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class FontFamilyConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsFontFamily Default = RdsFontFamily.SourceSans;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsFontFamily symbol ? symbol.ToFontFamily() : Default.ToFontFamily();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
