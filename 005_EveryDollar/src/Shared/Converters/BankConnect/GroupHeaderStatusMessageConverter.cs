/*
 * Returns the first non-empty StatusMessage in the group, with ProvideValue exposing this instance
 * for inline markup use.
 */
using System.Globalization;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderStatusMessageConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        var collection = value as IEnumerable<FlattenedAccountViewModel>;

        // A null or non-matching value gives the empty string.
        if (collection == null) return string.Empty;
        var item = collection.FirstOrDefault(i => !string.IsNullOrEmpty(i.StatusMessage));

        // If the collection has no account with a message, item is null and the result is null
        // rather than the empty string.
        return item?.StatusMessage;
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
