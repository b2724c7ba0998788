/*
 * Turns a boolean binding into strikethrough or no text decoration, and implements the generic
 * markup extension so XAML receives this converter instance.
 */
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class BoolToStrikethroughConverter : IValueConverter, IMarkupExtension<BoolToStrikethroughConverter>
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null throws ArgumentNullException; a non-bool value fails the cast below with
            // InvalidCastException.
            ArgumentNullException.ThrowIfNull(value, nameof(value));

            return (bool)value 
                ? TextDecorations.Strikethrough
                : TextDecorations.None;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public BoolToStrikethroughConverter ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        /// <summary>
        /// The non-generic interface member forwards to the typed one, so both return this same
        /// instance.
        /// </summary>
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
