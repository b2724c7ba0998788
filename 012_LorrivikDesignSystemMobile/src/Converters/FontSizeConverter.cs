/*
 * Resolves a bound RdsFontSize token to a double size through ToFontSize and the FontSize table,
 * and falls back to md for null or for values of another type. The converter is its own markup
 * extension, so using it inline in XAML creates it without a resource.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class FontSizeConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsFontSize Default = RdsFontSize.md;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsFontSize symbol ? symbol.ToFontSize() : Default.ToFontSize();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
