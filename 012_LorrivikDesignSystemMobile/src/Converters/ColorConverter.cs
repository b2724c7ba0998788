/*
 * Reads the same RdsColors tokens as BrushConverter but yields a Color from the Colors table via
 * ToColor, for properties that take a Color rather than a Brush. A null or non-RdsColors input
 * gets Default's color. As a markup extension it supplies itself, so no resource entry is needed.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class ColorConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsColors Default = RdsColors.Default;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsColors symbol ? symbol.ToColor() : Default.ToColor();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
