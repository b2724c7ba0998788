/*
 * Picks the error code for a group header from the first bound account whose code is set and isn't
 * "0".
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderErrorCodeConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not IEnumerable<FlattenedAccountViewModel> accounts)
        {
            return string.Empty;
        }

        // "0" is skipped like an empty code; when no account qualifies this returns null, whereas
        // a non-sequence value returns an empty string.
        return accounts.FirstOrDefault(i => !string.IsNullOrEmpty(i.ErrorCode) && i.ErrorCode != "0")
            ?.ErrorCode;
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
