/*
 * Resolves a binding value to a MAUI Color, accepting an RdsColors value, a hex string, or an
 * RdsColors member name, and giving white for anything else.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Converters
{
    public class EveryDollarColorConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is RdsColors rdsColorValue)
            {
                return rdsColorValue.ToColor();
            }

            if (value is string stringValue)
            {
                // This supports color conversion directly from app resources
                if (stringValue.StartsWith("#"))
                {
                    // Color.FromArgb parses the hex text, so "#FF0000" becomes red.
                    return Color.FromArgb(stringValue);
                }

                // TryParse is case-sensitive here, so a name must match a member exactly; numeric
                // strings also parse.
                if (Enum.TryParse(stringValue, out RdsColors colorValue))
                {
                    return colorValue.ToColor();
                }
            }

            // Null, unrecognised strings and other types all produce white rather than an error.
            return Microsoft.Maui.Graphics.Colors.White;
        }

        /// <summary>
        /// Provides a value for markup extension
        /// </summary>
        /// <param name="serviceProvider">Service provider</param>
        /// <returns>This instance for nested converters</returns>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
