/*
 * Returns true when no account in the group has a StatusMessage. This is the opposite of the
 * status boolean converter, including its edge cases.
 */
using System.Globalization;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderStatusInverseBooleanConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        var collection = value as IEnumerable<FlattenedAccountViewModel>;

        // Both a null value and an empty collection give true, since All is true on an empty
        // sequence.
        if (collection == null) return true;

        return collection.All(i => string.IsNullOrEmpty(i.StatusMessage));
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
