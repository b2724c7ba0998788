using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    
    public class IsLastItemConverter : BaseValueConverter, IMarkupExtension
    {
        /// <summary>
        /// Determines if a value is the last item in a collection
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Parameter, should be a Layout</param>
        /// <param name="culture">Culture information</param>
        /// <returns>Boolean indicating if it is the last item</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives false here, before the parameter is checked.
            if (value is null) return false;

            if (parameter is Layout layout && BindableLayout.GetItemsSource(layout) != null)
            {
                List<object> items = BindableLayout.GetItemsSource(layout).Cast<object>().ToList();

                // An item that is not found gives index -1. That equals Count - 1 only for an
                // empty source, so a missing item in an empty list reads as last.
                return items.IndexOf(value) == items.Count - 1;
            }

            return false;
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
