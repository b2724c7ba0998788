using EveryDollar.Common;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class FirstDayOfMonthConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a DateTime returns DateTime.MinValue rather than null, so date
            // bindings always get a DateTime.
            if (value is DateTime dateTime)
            {
                return dateTime.GetStartOfMonth();
            }

            return default(DateTime);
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
