/*
 * Returns the leading part of a group's fix-connection message, the text before any link tag, from
 * the first account in the bound sequence whose message is non-empty. A value that isn't a
 * sequence of flattened accounts gives an empty string.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderErrorBeforeLinkMessageConverter : BaseValueConverter, IMarkupExtension
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is IEnumerable<FlattenedAccountViewModel> accounts)
        {
            var response = accounts.FirstOrDefault(i => !string.IsNullOrEmpty(i.FixConnectionMessage))
                ?.FixConnectionMessage ?? string.Empty;

            if (response.Contains("<REQUIRED_LINK_TAG>"))
            {
                response = response[..response.IndexOf("<REQUIRED_LINK_TAG>", StringComparison.Ordinal)];
            }

            // Both cuts keep the text before their tag, so whichever tag comes first bounds the
            // result: "A<REQUIRED_LINK_TAG>B<LEARN_MORE_LINK_TAG>C" gives "A". A message with
            // neither tag is returned whole.
            if (response.Contains("<LEARN_MORE_LINK_TAG>"))
            {
                response = response[..response.IndexOf("<LEARN_MORE_LINK_TAG>", StringComparison.Ordinal)];
            }

            return response;
        }

        return string.Empty;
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
