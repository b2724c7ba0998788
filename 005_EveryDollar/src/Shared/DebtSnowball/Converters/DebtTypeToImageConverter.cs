/*
 * Turns a DebtType binding value into an image resource name through ToDebtImage, and also acts as
 * a XAML markup extension so a view can create the converter inline.
 */
using EveryDollar.Shared.Converters;
using EveryDollar.Shared.DebtSnowball.Extensions;
using EveryDollar.Shared.DebtSnowball.Models;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.DebtSnowball.Converters;
/// <inheritdoc />
public class DebtTypeToImageConverter : BaseValueConverter, IMarkupExtension
{
    /// <inheritdoc/>
    public override object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        // A null or any value that is not a DebtType yields an empty string instead of throwing.
        if (value is not DebtType debtType)
        {
            return string.Empty;
        }

        return debtType.ToDebtImage();
    }

    /// <summary>
    /// Attaches converter implementation to View.
    /// </summary>
    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
