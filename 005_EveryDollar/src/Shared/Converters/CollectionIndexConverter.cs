using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class CollectionIndexConverter : BaseValueConverter, IMarkupExtension
    {
        /// <summary>
        /// Determines the index of a value in a given collection
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Parameter, should be a Layout</param>
        /// <param name="culture">Culture information</param>
        /// <returns>Index of the value in the collection, -1 if not found</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Without a Layout whose bindable items source is set, the result is -1, the same as
            // an item that is not found.
            if (parameter is Layout layout && BindableLayout.GetItemsSource(layout) != null)
            {
                // A null value, as before the item's binding context is set, is not found.
                if (value is null) return -1;
                // The items source is copied to a list on every call, so each bound row costs a
                // pass over the whole collection.
                return BindableLayout.GetItemsSource(layout).Cast<object>().ToList().IndexOf(value);
            }

            return -1;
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
