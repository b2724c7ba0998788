using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    /// <summary>
    /// Does the opposite of the IsVisible property when a value is false. Used to cause a separate element to take up the same space when the filter is hidden. Since we could toggle back and forth a lot, this is just a lot easier to do than trying to use and old style ViewSwitcher. 
    /// </summary>
    public class VisibilityToGridColumnSpanConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a bool throws, null included.
            bool showFilter = value switch
            {
                bool b => b,
                _ => throw new ArgumentException("value must be a bool", nameof(value))
            };

            // The value is a Grid column span: visible means 1 column, hidden means 2, so the
            // neighbor covers the filter's column.
            return  showFilter ? 1 : 2;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
