/*
 * Returns the first non-empty ReconnectLink among a group's accounts. Because ProvideValue returns
 * this instance, markup can use the converter inline as an extension.
 */
using System.Globalization;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderErrorRequiredLinkConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        var collection = value as IEnumerable<FlattenedAccountViewModel>;

        // If the value is null or of another type, the collection is null and the result falls to
        // the empty string, as it does when no account has a link.
        var item = collection?.FirstOrDefault(i => !string.IsNullOrEmpty(i.ReconnectLink));

        return item?.ReconnectLink ?? string.Empty;
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
