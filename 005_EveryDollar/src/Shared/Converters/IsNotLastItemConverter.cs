using Microsoft.Maui.Controls.Xaml;


namespace EveryDollar.Shared.Converters
{
    public class IsNotLastItemConverter : BaseValueConverter, IMarkupExtension
    {
        /// <summary>
        /// Determines if an item is the last item in a collection
        /// </summary>
        /// <param name="value">Value being checked</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Parameter, should be a Layout used for items source</param>
        /// <param name="culture">Culture information</param>
        /// <returns>Inverted boolean value indicating whether item is the last one in an items source</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each missing input (null value, no Layout, no items source) returns false, so it
            // reads as "last" and not the opposite of IsLastItemConverter.
            if (value == null)
            {
                return false;
            }

            if (parameter is not Layout layout)
            {
                return false;
            }

            if (BindableLayout.GetItemsSource(layout) == null)
            {
                return false;
            }
            
            List<object> items = BindableLayout.GetItemsSource(layout).Cast<object>().ToList();

            // An item not in a non-empty source gives -1, so it reads as not last.
            return !(items.IndexOf(value) == items.Count - 1);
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
