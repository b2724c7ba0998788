using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class TimeSpanToMinutesConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan span)
            {
                // %m is only the minutes part, 0 to 59; a span of 1 h 5 min shows "5 min".
                return span.ToString(@"%m' min'");
            }

            return string.Empty;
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
