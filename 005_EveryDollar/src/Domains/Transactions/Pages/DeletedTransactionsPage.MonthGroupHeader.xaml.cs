/*
 * Builds, in code, a month group header: a white grid whose top row is a 16-unit grey strip and
 * whose second row holds a rounded box with the month label drawn over it. Colors, font family and
 * font size come from design-system markup extensions, each called directly with a null service
 * provider. The label's text is bound to a Month property on whatever binding context the header
 * receives, so it stays empty until such a context is set.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Lorrivik.DesignSystem.Mobile.Symbols;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;
namespace EveryDollar.Domains.Transactions.Pages
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Domains/Transactions/Pages/DeletedTransactionsPage.xaml")]
    public partial class DeletedTransactionsPage : global::Microsoft.Maui.Controls.ContentPage
    {
        private const RdsColors MonthHeaderBackgroundColor = RdsColors.White;
        private const RdsColors MonthHeaderTabColor = RdsColors.Grey100;
        private const RdsColors MonthHeaderTextColor = RdsColors.Grey600;
        private const RdsFontFamily MonthHeaderFontFamily = RdsFontFamily.Gibson_Medium;
        private const RdsFontSize MonthHeaderFontSize = RdsFontSize.Size400;

        private static Grid CreateMonthGroupHeader()
        {
            // The fixed 16-unit top row holds the grey strip, and the star row takes the rest of
            // the height for the tab and label. The 8-unit top margin separates this header from
            // the content above it.
            var header = new Grid
            {
                Margin = new Thickness(0, 8, 0, 0),
                BackgroundColor = ProvideRdsColor(MonthHeaderBackgroundColor),
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(new GridLength(16)),
                    new RowDefinition(GridLength.Star)),
                VerticalOptions = LayoutOptions.Start
            };

            var spacer = new BoxView
            {
                HeightRequest = 16,
                BackgroundColor = ProvideRdsColor(MonthHeaderTabColor)
            };
            Grid.SetRow(spacer, 0);
            header.Children.Add(spacer);

            // The white fill (Color), drawn with only its top corners rounded over a grey
            // background, gives the second row a tab shape rising out of the grey strip.
            var tab = new BoxView
            {
                BackgroundColor = ProvideRdsColor(MonthHeaderTabColor),
                CornerRadius = new CornerRadius(8, 8, 0, 0),
                Color = ProvideRdsColor(MonthHeaderBackgroundColor)
            };
            Grid.SetRow(tab, 1);
            header.Children.Add(tab);

            var monthLabel = new Label
            {
                Margin = new Thickness(16, 8, 0, 0)
            };
            // The label shares row 1 with the tab and is added after it, so it draws on top of the
            // tab.
            Grid.SetRow(monthLabel, 1);

            var fontFamily = ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = MonthHeaderFontFamily }).ProvideValue(null);
            monthLabel.SetValue(Label.FontFamilyProperty, fontFamily);

            var fontSize = ((IMarkupExtension)new RdsFontSizeExtension { RdsFontSize = MonthHeaderFontSize }).ProvideValue(null);
            // A binding or null is passed through unchanged; any other value is cast to double to
            // match the font size property.
            monthLabel.SetValue(Label.FontSizeProperty, fontSize == null || fontSize is BindingBase ? fontSize : (double)fontSize);

            // The "MMMM" format shows only the full month name of Month, with no day or year.
            monthLabel.SetBinding(Label.TextProperty, new Binding("Month", stringFormat: "{0:MMMM}"));
            monthLabel.TextColor = ProvideRdsColor(MonthHeaderTextColor);
            monthLabel.HorizontalOptions = LayoutOptions.Start;
            monthLabel.VerticalOptions = LayoutOptions.Center;
            header.Children.Add(monthLabel);

            return header;
        }

        /// <summary>
        /// Maps a design-system color enum to a MAUI Color through its extension, outside any XAML
        /// context.
        /// </summary>
        private static Color ProvideRdsColor(RdsColors color)
        {
            return ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null);
        }
    }
}
