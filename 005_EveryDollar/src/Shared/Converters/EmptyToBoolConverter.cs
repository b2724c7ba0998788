using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class EmptyToBoolConverter : BaseValueConverter, IMarkupExtension
    {
        /// <summary>
        /// Returns true if the value is an empty string or empty collection
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture information</param>
        /// <returns>Boolean indicating if emptiness of the value</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string stringValue)
            {
                // Null strings never reach here, since a null value matches no type test and goes
                // to the final check.
                return string.IsNullOrEmpty(stringValue);
            }
            // Only collections of reference types match IEnumerable<object>; a List<int> is not
            // empty by this test and returns false.
            if (value is IEnumerable<object> enumerableValue)
            {
                return !enumerableValue.Any();
            }

            // Any other non-null value counts as not empty.
            return value == null;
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
