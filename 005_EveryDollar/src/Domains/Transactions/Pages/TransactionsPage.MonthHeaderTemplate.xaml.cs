/*
 * Builds a month header view entirely in code: a single-cell grid holding a 41-unit background
 * strip with rounded top corners, and a label that shows the bound value as a month name.
 * Design-system colors, fonts, sizes and line heights are resolved by calling their markup
 * extensions' ProvideValue with a fresh XamlServiceProvider. The outer margin is picked per
 * platform.
 */
using EveryDollar.Domains.Transactions.Controls.TransactionListView;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Devices;
using Lorrivik.DesignSystem.Mobile.Symbols;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;
using RdsLineHeightExtension = Lorrivik.DesignSystem.Mobile.Extensions.LineHeight;

namespace EveryDollar.Domains.Transactions.Pages;

public partial class TransactionsPage
{
    private sealed partial class MonthHeaderTemplateLoader
    {
        /// <summary>
        /// Each call builds a new tree, so every header gets its own controls rather than sharing
        /// instances.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var header = new Grid
            {
                Margin = GetHeaderMargin(),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start
            };

            var background = new BoxView
            {
                HeightRequest = 41d,
                CornerRadius = new CornerRadius(8d, 8d, 0d, 0d),
                Color = ProvideColor(RdsColors.CircleIconSelected)
            };
            // The background is added before the label, so the label, sitting in the same grid
            // cell, draws on top of it.
            header.Children.Add(background);

            var monthLabel = new Label
            {
                Margin = new Thickness(16d, 12d, 16d, 8d)
            };
            monthLabel.SetValue(Label.FontFamilyProperty,
                ProvideValue(new RdsFontFamilyExtension { RdsFontFamily = RdsFontFamily.ChurnsDemiBold }));
            monthLabel.SetValue(Label.FontSizeProperty,
                ProvideValue(new RdsFontSizeExtension { RdsFontSize = RdsFontSize.FXSmall }));
            monthLabel.SetValue(Label.LineHeightProperty,
                ProvideValue(new RdsLineHeightExtension { RdsLineHeight = RdsLineHeight.S }));
            // The "." path binds to the whole binding context; if that is a date value, "MMMM"
            // renders the full month name in the current culture, so a date in March shows
            // "March".
            monthLabel.SetBinding(Label.TextProperty, new Binding(".", stringFormat: "{0:MMMM}"));
            monthLabel.TextColor = ProvideColor(RdsColors.GrayscaleDarkest);
            monthLabel.HorizontalOptions = LayoutOptions.Start;
            header.Children.Add(monthLabel);

            return header;
        }

        private static Thickness GetHeaderMargin()
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
                return new Thickness(0d, 16d, 0d, 0d);
            // On iOS the -16 bottom margin cancels the 16-unit top margin in the header's total
            // height, while Android keeps the full 16.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
                return new Thickness(0d, 16d, 0d, -16d);
            return new Thickness();
        }

        private static Microsoft.Maui.Graphics.Color ProvideColor(RdsColors color)
        {
            var extension = new RdsColorExtension { Color = color };
            // The cast to the generic interface returns a typed Color, which TextColor and
            // BoxView.Color need, instead of a plain object.
            return ((IMarkupExtension<Microsoft.Maui.Graphics.Color>)extension).ProvideValue(new XamlServiceProvider());
        }

        private static object ProvideValue(IMarkupExtension extension)
        {
            // The untyped result goes straight into SetValue, which takes an object.
            return extension.ProvideValue(new XamlServiceProvider());
        }
    }
}
