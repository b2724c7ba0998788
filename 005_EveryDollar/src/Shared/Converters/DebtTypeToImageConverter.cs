/*
 * Maps a DebtType to an image file name, using a gray variant when the parameter is the default
 * DebtTypeImageMode value.
 */
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters;

public class DebtTypeToImageConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is DebtType type)
        {
            // Only a DebtTypeImageMode parameter equal to its default selects the gray image; a
            // missing or other parameter gets the normal one.
            return parameter is not DebtTypeImageMode mode || mode != default
                ? type.ToDebtImage()
                : type.ToDebtImage("_gray");
        }

        // Non-DebtType values fall back to the credit card image under the same gray rule.
        return parameter is not DebtTypeImageMode fallbackMode || fallbackMode != default
            ? "debt_type_credit_card.svg"
            : "debt_type_credit_card_gray.svg";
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
