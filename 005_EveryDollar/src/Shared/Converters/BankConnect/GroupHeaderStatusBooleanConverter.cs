/*
 * Returns true when any account in the group has a non-empty StatusMessage. ProvideValue returns
 * this instance, allowing inline markup use.
 */
using System.Collections;
using System.Globalization;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderStatusBooleanConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        var collection = value as IEnumerable<FlattenedAccountViewModel>;

        // A null or non-matching value gives false, and so does an empty collection, because Any
        // then finds nothing.
        if (collection == null) return false;

        return collection.Any(i => !string.IsNullOrEmpty(i.StatusMessage));
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
