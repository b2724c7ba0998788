/*
 * Builds in code the view for one debt entry on a dashboard card: a circular payoff ring beside
 * the debt's name and a "paid of" amount line, with a separator below. CreateDebtItemView creates
 * the controls and binds them by path alone (DebtType, PayoffProgress, Name, AmountPaid,
 * InitialBalance), so they resolve against whatever BindingContext the returned layout inherits.
 * CreateSpan and the Get helpers turn design-system font, size, line-height and color tokens into
 * concrete values by calling each markup extension's ProvideValue directly.
 */
namespace EveryDollar.Domains.Dashboard.Templates
{
    using System.CodeDom.Compiler;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Linq;
    using global::System.Runtime;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Input;
    using global::System.Xml;
    using EveryDollar.Common;
    using EveryDollar.Domains.Dashboard.ViewModels;
    using EveryDollar.Domains.Dashboard.ViewModels.Components;
    using EveryDollar.Shared.Controls;
    using EveryDollar.Shared.Converters;
    using EveryDollar.Shared.Controls.Progress;
    using EveryDollar.Shared.DebtSnowball.Converters;
    using EveryDollar.Shared.DebtSnowball.Models;
    using global::Microsoft.Maui;
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Controls.Xaml;
    using global::Microsoft.Maui.Layouts;
    using global::Microsoft.Maui.Storage;
    using global::Lorrivik.DesignSystem.Mobile.Symbols;
    using global::Syncfusion.Maui.Shimmer;
    using mct = global::Microsoft.Maui.Controls.Compatibility;
    using rds = global::Lorrivik.DesignSystem.Mobile.Extensions;
    
    
    public partial class DebtComponentTemplate : global::EveryDollar.Shared.Controls.LorrivikCard
    {
        
        /// <summary>
        /// Each call returns a new control tree, so no controls are shared between items; nesting
        /// is a vertical stack holding the progress-and-details row and then the separator.
        /// </summary>
        private View CreateDebtItemView()
        {
            var progressBar = new CircularProgressBar
            {
                AutomationId = "DebtPayoffProgress"
            };
            progressBar.SetValue(CircularProgressBar.IconSizeProperty, 16d);
            // DebtType is mapped to the ring's icon by DebtTypeToImageConverter, while
            // PayoffProgress on the next line drives how far the ring is filled.
            progressBar.SetBinding(CircularProgressBar.IconSourceProperty, new Binding("DebtType", converter: new EveryDollar.Shared.DebtSnowball.Converters.DebtTypeToImageConverter()));
            progressBar.SetBinding(CircularProgressBar.ProgressProperty, new Binding("PayoffProgress"));
            // Colors, sizes and thickness are set once as fixed values rather than bindings, so
            // only the icon and progress change with the item.
            progressBar.SetValue(CircularProgressBar.ProgressColorProperty, GetColor(RdsColors.Success));
            progressBar.SetValue(CircularProgressBar.SizeProperty, 40f);
            progressBar.SetValue(CircularProgressBar.TrackColorProperty, GetColor(RdsColors.BorderSubtle));
            progressBar.SetValue(CircularProgressBar.TrackThicknessProperty, 6f);
            progressBar.HorizontalOptions = LayoutOptions.Start;

            var nameLabel = new Label();
            nameLabel.SetValue(Label.FontFamilyProperty, GetFontFamily(RdsFontFamily.Regular));
            nameLabel.FontSize = GetFontSize(RdsFontSize.Large);
            nameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            nameLabel.LineHeight = GetLineHeight(RdsLineHeight.Large);
            nameLabel.MaxLines = 1;
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            nameLabel.TextColor = GetColor(RdsColors.TextPrimary);

            // The four spans join into one line such as "$1,200 paid of $5,000": the first two in
            // semibold success color, the rest in regular primary color.
            var amountPaidSpan = CreateSpan(RdsFontFamily.SemiBold, RdsColors.SuccessText);
            // Both amounts pass through CurrencyConverter with the WholeDollar mode as its
            // parameter.
            amountPaidSpan.SetBinding(Span.TextProperty, new Binding("AmountPaid", converter: new CurrencyConverter(), converterParameter: CurrencyConverterMode.WholeDollar));

            var paidSpan = CreateSpan(RdsFontFamily.SemiBold, RdsColors.SuccessText);
            // The leading spaces in " paid" and " of " supply the gaps between spans, since spans
            // are joined with nothing between them.
            paidSpan.Text = " paid";

            var ofSpan = CreateSpan(RdsFontFamily.Regular, RdsColors.TextPrimary);
            ofSpan.Text = " of ";

            var initialBalanceSpan = CreateSpan(RdsFontFamily.Regular, RdsColors.TextPrimary);
            initialBalanceSpan.SetBinding(Span.TextProperty, new Binding("InitialBalance", converter: new CurrencyConverter(), converterParameter: CurrencyConverterMode.WholeDollar));

            var formattedText = new FormattedString();
            formattedText.Spans.Add(amountPaidSpan);
            formattedText.Spans.Add(paidSpan);
            formattedText.Spans.Add(ofSpan);
            formattedText.Spans.Add(initialBalanceSpan);

            // MaxLines of 1 with tail truncation keeps the amount on a single line, cutting its
            // end when space runs out, as the name label does.
            var amountLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                FormattedText = formattedText
            };

            var detailsLayout = new FlexLayout
            {
                Direction = FlexDirection.Row,
                JustifyContent = FlexJustify.Center
            };
            detailsLayout.Children.Add(nameLabel);
            detailsLayout.Children.Add(amountLabel);

            var rowLayout = new HorizontalStackLayout
            {
                Spacing = 12
            };
            rowLayout.Children.Add(progressBar);
            rowLayout.Children.Add(detailsLayout);

            var separator = new Separator
            {
                Margin = new Thickness(0, 16, 0, 0)
            };
            // Path "." hands the whole item to IsNotLastItemConverter, with DebtsStackLayout as
            // parameter; the parameter is read when this line runs, so the converter gets whatever
            // that member holds at that moment.
            separator.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: new IsNotLastItemConverter(), converterParameter: DebtsStackLayout));
            separator.VerticalOptions = LayoutOptions.End;

            var itemLayout = new VerticalStackLayout();
            itemLayout.Children.Add(rowLayout);
            itemLayout.Children.Add(separator);
            return itemLayout;
        }

        /// <summary>
        /// Every span shares the small font size and large line height; only family and color vary
        /// per call.
        /// </summary>
        private static Span CreateSpan(RdsFontFamily fontFamily, RdsColors color)
        {
            var span = new Span();
            span.SetValue(Span.FontFamilyProperty, GetFontFamily(fontFamily));
            span.FontSize = GetFontSize(RdsFontSize.Small);
            span.LineHeight = GetLineHeight(RdsLineHeight.Large);
            span.TextColor = GetColor(color);
            return span;
        }

        private static object GetFontFamily(RdsFontFamily fontFamily)
        {
            // ProvideValue gets a null service provider, so these extensions must resolve their
            // value without one; the result stays object because it is applied through SetValue.
            return ((IMarkupExtension)new rds.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);
        }

        private static double GetFontSize(RdsFontSize fontSize)
        {
            // The cast unboxes the returned object to double and throws InvalidCastException if
            // the extension returns any other type.
            return (double)((IMarkupExtension)new rds.FontSize { RdsFontSize = fontSize }).ProvideValue(null);
        }

        private static double GetLineHeight(RdsLineHeight lineHeight)
        {
            return (double)((IMarkupExtension)new rds.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);
        }

        private static global::Microsoft.Maui.Graphics.Color GetColor(RdsColors color)
        {
            // The generic IMarkupExtension interface returns a typed Color, so unlike the size
            // helpers no cast is needed.
            return ((IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new rds.Colors { Color = color }).ProvideValue(null);
        }
    }
}
