/*
 * Formats decimal bindings as currency text, choosing a formatting extension by the
 * CurrencyConverterMode passed as the converter parameter. Values of other types pass through
 * unchanged.
 */
using EveryDollar.Common;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class CurrencyConverter : BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is decimal decimalValue)
            {
                // A parameter that isn't a CurrencyConverterMode, or a mode not matched below,
                // falls through to the default currency format.
                if (parameter is CurrencyConverterMode mode)
                {
                    if (mode == CurrencyConverterMode.AbsoluteValue)
                    {
                        return decimalValue.ToAbsoluteValueCurrencyString();
                    }

                    // The PositiveAndNegative mode uses the positive-and-negative formatter, not the
                    // absolute-value one.
                    if (mode == CurrencyConverterMode.PositiveAndNegative)
                    {
                        return decimalValue.ToPositiveAndNegativeCurrencyString();
                    }

                    if (mode == CurrencyConverterMode.WholeDollar)
                    {
                        return decimalValue.ToWholeDollarCurrencyString();
                    }

                    if (mode == CurrencyConverterMode.WholeDollarAbsoluteValue)
                    {
                        return decimalValue.ToWholeDollarAbsoluteValueCurrencyString();
                    }
                }

                return decimalValue.ToCurrencyString();
            }

            // Null and non-decimal numbers such as int or double are returned as they are,
            // unformatted.
            return value;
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
