/*
 * Converts a bound RdsCharacterSpacing token to the double spacing in the CharacterSpacing table,
 * via ToCharacterSpacing. The pattern match sends null or a value of another type to the normal
 * spacing. As a markup extension the converter can be created inline in XAML, and ProvideValue
 * simply hands back that instance.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Globalization;

namespace Lorrivik.DesignSystem.Mobile.Converters;

public class CharacterSpacingConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    internal const RdsCharacterSpacing Default = RdsCharacterSpacing.normal;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is RdsCharacterSpacing symbol ? symbol.ToCharacterSpacing() : Default.ToCharacterSpacing();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotImplementedException();

    public IValueConverter ProvideValue(IServiceProvider serviceProvider)
        => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);
}
