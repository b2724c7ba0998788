/*
 * Extracts the middle of a group's fix-connection message, the text after the required-link tag
 * and before the learn-more tag. It reads the first account in the bound sequence with a non-empty
 * message and hands XAML its own instance as the markup extension value.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;


public class GroupHeaderErrorAfterLinkMessageConverter : BaseValueConverter, IMarkupExtension
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var response = string.Empty;

        if (value is IEnumerable<FlattenedAccountViewModel> accounts)
        {
            response = accounts.FirstOrDefault(i => !string.IsNullOrEmpty(i.FixConnectionMessage))
                ?.FixConnectionMessage ?? string.Empty;

            // Text up to and including the first required-link tag is dropped; without that tag
            // the result is empty even if a learn-more tag exists.
            response = response.Contains("<REQUIRED_LINK_TAG>")
                ? response[(response.IndexOf("<REQUIRED_LINK_TAG>", StringComparison.Ordinal) + "<REQUIRED_LINK_TAG>".Length)..]
                : string.Empty;

            // This cut runs on what the first cut left, so
            // "A<REQUIRED_LINK_TAG>B<LEARN_MORE_LINK_TAG>C" yields "B".
            if (response.Contains("<LEARN_MORE_LINK_TAG>"))
            {
                response = response.Substring(0, response.IndexOf("<LEARN_MORE_LINK_TAG>", StringComparison.Ordinal));
            }
        }

        return response;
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
