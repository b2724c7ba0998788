using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    /// <summary>
    /// Inverses a boolean value, used in the framework but may be used outside as well
    /// </summary>
    public class InverseBooleanConverter : BaseValueConverter, IMarkupExtension
    {
        /// <summary>
        /// Converts a boolean value to its inverse
        /// </summary>
        /// <param name="value">Boolean value to convert</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Optional parameter</param>
        /// <param name="culture">Culture information</param>
        /// <returns>Inverted boolean value</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool booleanValue;

            // Null or non-bool values throw instead of being treated as false.
            if (value is bool val)
            {
                booleanValue = val;
            }
            else
            {
                throw new ArgumentException("Value must be a boolean", nameof(value));
            }

            return !booleanValue;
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
