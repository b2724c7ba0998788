/*
 * Builds the footer of the upgrade purchase page in code. The footer is a four-row grid holding a
 * subscribe button, a "what's included" button, one of two subscription disclaimers, and Privacy
 * Policy and Terms of Use links. Commands and the call-to-action text bind to UpgradePurchaseView
 * as an explicit source. Visibility bindings have no source, so they resolve against the footer's
 * inherited BindingContext, by IUpgradeViewModel property names. Design-system markup extensions
 * are called directly through ProvideValue(null) to get styles, colors, fonts and line heights
 * without XAML.
 */
using EveryDollar.Shared.User.Views;
using EveryDollar.Shared.User.ViewModels.Purchase;
using EveryDollar.Shared.Controls.Buttons;
using EveryDollar.Shared.Converters;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsButtonStyle = Lorrivik.DesignSystem.Mobile.Styles.Buttons;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsLineHeightExtension = Lorrivik.DesignSystem.Mobile.Extensions.LineHeight;
namespace EveryDollar.Shared.User.Pages;

public partial class UpgradePurchasePage
{
    private DataTemplate CreatePurchaseFooterTemplate()
    {
        // The factory lambda runs each time the template is inflated, so every consumer gets its
        // own grid and children rather than sharing one view tree.
        return new DataTemplate(() =>
        {
            // Four auto rows. Row 2 holds both disclaimers, which never show together because one
            // binds TrialAvailable and the other its inverse.
            var footer = new Grid
            {
                Margin = new Thickness(0, 24, 0, 0),
                RowSpacing = 8,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }
            };

            var upgradeButton = new LorrivikButton
            {
                AutomationId = "SubscribeNowButton",
                Style = ((IMarkupExtension<Style>)new RdsButtonStyle { Style = RdsButtons.Primary }).ProvideValue(null)
            };
            Grid.SetRow(upgradeButton, 0);
            upgradeButton.SetValue(ButtonAnalytics.ElementIdProperty, "UpgradeToday");
            // With UpgradePurchaseView as the explicit source, the command and button text come
            // from that object, not from the grid's BindingContext.
            upgradeButton.SetBinding(Button.CommandProperty, new Binding("UpgradeCommand", source: UpgradePurchaseView));
            upgradeButton.SetBinding(Button.TextProperty, new Binding("AccountsCtaText", source: UpgradePurchaseView));
            footer.Children.Add(upgradeButton);

            var whatsIncludedButton = new LorrivikButton
            {
                AutomationId = "ShowWhatsIncluded",
                BackgroundColor = Colors.Transparent,
                Text = "See What’s Included",
                TextColor = RdsColor(RdsColors.BrandPrimary),
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(whatsIncludedButton, 1);
            whatsIncludedButton.SetValue(ButtonAnalytics.ElementIdProperty, "ShowWhatsIncluded");
            whatsIncludedButton.SetBinding(Button.CommandProperty, new Binding("UpgradePrimerCommand", source: UpgradePurchaseView));
            // Because this binding has no source, it reads ShowWhatsIncluded from whatever
            // BindingContext the footer inherits, while its command still comes from
            // UpgradePurchaseView.
            whatsIncludedButton.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(IUpgradeViewModel.ShowWhatsIncluded)));
            footer.Children.Add(whatsIncludedButton);

            var trialDisclaimer = CreateDisclaimerLabel(
                "Cancel anytime. Plan automatically renews after free trial ends unless auto-renew is turned off in Account Settings at least 24 hours before the end of the current period. You may manage your subscription at any time under Account Settings. You will receive an email notice seven days before any charge is scheduled to occur. Any unused portion of a free trial period will be forfeited if you purchase a subscription to EveryDollar before your trial expires.",
                new Thickness(0, 0, 0, 8));
            // When TrialAvailable is true, this longer text with the trial-forfeit clause shows
            // and the renewal text below hides.
            trialDisclaimer.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(IUpgradeViewModel.TrialAvailable)));
            footer.Children.Add(trialDisclaimer);

            var renewalDisclaimer = CreateDisclaimerLabel(
                "Cancel anytime. Plan automatically renews unless auto-renew is turned off in Account Settings at least 24 hours before the end of the current period. You may manage your subscription at any time under Account Settings. You will receive an email notice seven days before any charge is scheduled to occur.",
                new Thickness(0, 16, 0, 0));
            // The inverse converter flips the flag. For example, TrialAvailable false hides the
            // trial text and shows this renewal-only text.
            renewalDisclaimer.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(IUpgradeViewModel.TrialAvailable), converter: new InverseBooleanConverter()));
            footer.Children.Add(renewalDisclaimer);

            var links = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 8
            };
            // The links sit in the last row, laid out side by side with 8 units between them.
            Grid.SetRow(links, 3);
            // Each link gets its command path on UpgradePurchaseView and its analytics element id.
            links.Children.Add(CreateLinkLabel("Privacy Policy", "PrivacyPolicyCommand", "OnPrivacyPolicyTapped"));
            links.Children.Add(CreateLinkLabel("Terms of Use", "TermsOfUseCommand", "OnTermsOfUseTapped"));
            footer.Children.Add(links);

            return footer;
        });
    }

    /// <summary>
    /// Every label made here is placed in row 2, so this helper fits only the overlapping
    /// disclaimers, whose visibility is bound by the caller.
    /// </summary>
    private static Label CreateDisclaimerLabel(string text, Thickness margin)
    {
        var label = new Label
        {
            Margin = margin,
            FontSize = 10,
            Text = text,
            TextColor = RdsColor(RdsColors.TextSecondary)
        };
        Grid.SetRow(label, 2);
        label.SetValue(Label.FontFamilyProperty, ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = RdsFontFamily.Regular }).ProvideValue(null));
        // ProvideValue on the untyped interface returns object, so the result is unboxed to double
        // before it is set on LineHeightProperty.
        label.SetValue(Label.LineHeightProperty, (double)((IMarkupExtension)new RdsLineHeightExtension { RdsLineHeight = RdsLineHeight.Relaxed }).ProvideValue(null));
        return label;
    }

    /// <summary>
    /// Not static, because the tap command binds to the instance's UpgradePurchaseView. The
    /// commandPath string is used as the binding path on that source.
    /// </summary>
    private Label CreateLinkLabel(string text, string commandPath, string elementId)
    {
        var label = new Label
        {
            FontSize = 10,
            Text = text,
            TextColor = RdsColor(RdsColors.TextSecondary),
            TextDecorations = TextDecorations.Underline
        };
        label.SetValue(Label.FontFamilyProperty, ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = RdsFontFamily.Regular }).ProvideValue(null));

        // The tap is wired through a behavior rather than a gesture recognizer. The behavior
        // carries both the bound command and the analytics element id.
        var tapBehavior = new TapGestureBehavior();
        tapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding(commandPath, source: UpgradePurchaseView));
        tapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, elementId);
        label.Behaviors.Add(tapBehavior);
        return label;
    }

    /// <summary>
    /// Resolves a design-system color token to a concrete Color. Both label helpers and the "what's
    /// included" button use it.
    /// </summary>
    private static Color RdsColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null);
}
