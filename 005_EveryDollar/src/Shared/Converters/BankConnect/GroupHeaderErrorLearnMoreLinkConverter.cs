/*
 * Supplies the learn-more link for a group header from the bound flattened accounts.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters.BankConnect
{
    public class GroupHeaderErrorLearnMoreLinkConverter: BaseValueConverter, IMarkupExtension
    {
        public override object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Uses the first account with a non-empty link; an empty string comes back when none
            // has one or the value isn't an account sequence.
            return (value as IEnumerable<FlattenedAccountViewModel>)?.FirstOrDefault(i => !string.IsNullOrEmpty(i.LearnMoreLink))
                ?.LearnMoreLink ?? string.Empty;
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
}
