using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    /// <summary>
    /// Takes a number and returns the corresponding month name
    /// </summary>
    public class IntegerToMonthNameConverter : IValueConverter, IMarkupExtension
    {

        /// <summary>
        /// Takes a integer between 1 and 12 and returns the corresponding month name
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int month)
            {
                // GetMonthName accepts 1 to 13 and throws for other values. 13 gives an empty name
                // in cultures with 12 months.
                return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
            }

            // Values that are not an int, null included, show the fixed title "Budget" and not a
            // month.
            return "Budget";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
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
