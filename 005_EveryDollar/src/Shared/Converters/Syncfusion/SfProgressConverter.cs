using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.Syncfusion
{
    public class SfProgressConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double progress)
            {
                // The fraction is scaled to a percent and rounded to even at .5, e.g. 0.425 gives
                // 42 and 0.435 gives 44.
                return Math.Round(progress * 100);
            }

            // This returns int 0 while the branch above returns a double.
            return 0;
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
