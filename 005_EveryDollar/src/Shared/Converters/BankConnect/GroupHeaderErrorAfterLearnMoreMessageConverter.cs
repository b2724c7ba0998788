/*
 * Pulls the trailing part of a group's fix-connection message, the text after the learn-more tag,
 * from the first flattened account whose message is non-empty. As a markup extension it hands XAML
 * this same instance.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect;

public class GroupHeaderErrorAfterLearnMoreMessageConverter : BaseValueConverter, IMarkupExtension
{
    public override object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var accounts = value as IEnumerable<FlattenedAccountViewModel>;
        var response = string.Empty;

        if (accounts != null)
        {
            // Only the first account with a non-empty message counts; a null result falls back to
            // an empty string.
            response = accounts.FirstOrDefault(i => !string.IsNullOrEmpty(i.FixConnectionMessage))
                ?.FixConnectionMessage ?? string.Empty;


            // Keeps everything after the first tag, so "Fix it<LEARN_MORE_LINK_TAG> now" gives "
            // now"; with no tag, or a value that isn't an account sequence, the result is empty.
            response = response.Contains("<LEARN_MORE_LINK_TAG>")
                ? response[(response.IndexOf("<LEARN_MORE_LINK_TAG>", StringComparison.Ordinal) + "<LEARN_MORE_LINK_TAG>".Length)..]
                : string.Empty;
        }
        return response ;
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
