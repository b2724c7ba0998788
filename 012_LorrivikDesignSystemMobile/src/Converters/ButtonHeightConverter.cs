/*
 * Maps a bound RdsButtonHeight token to a double height through ToButtonHeight, and null or a
 * value of another type gets the md height instead. Because ProvideValue returns this, XAML can
 * create the converter inline as a markup extension rather than as a resource.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class ButtonHeightConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsButtonHeight Default = RdsButtonHeight.md;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsButtonHeight symbol ? symbol.ToButtonHeight() : Default.ToButtonHeight();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
