/*
 * Builds the paycheck-planning guidance UI in code. When IsGuidanceActive is false, a tip block
 * shows, and tapping it runs ShowGuidanceCommand, which is read from this view. When it is true, a
 * card shows instead; its parts appear or hide by CurrentStep and the view model's visibility
 * flags.
 */
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using Rds = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.PaycheckPlanning.Subviews
{
    public partial class PaycheckPlanningGuidanceView : ContentView
    {
        private PaycheckPlanningGuidanceView PaycheckPlanningGuidanceViewRef;
        /// <summary>
        /// Holds the buffer entry that is shown only on GuidanceStep.StepTwo.
        /// </summary>
        private CurrencyEntry CurrencyEntryRef;

        /// <summary>
        /// Both fields are assigned here, so the compiler treats them as non-null after this call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(PaycheckPlanningGuidanceViewRef))]
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(CurrencyEntryRef))]
        private void InitializeComponent()
        {
            Color RdsColor(RdsColors color) =>
                ((IMarkupExtension<Color>)new Rds.Colors { Color = color }).ProvideValue(null);
            object RdsFont(RdsFontFamily fontFamily) =>
                ((IMarkupExtension)new Rds.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);
            double RdsSize(RdsFontSize fontSize) =>
                (double)((IMarkupExtension)new Rds.FontSize { RdsFontSize = fontSize }).ProvideValue(null);
            double RdsLine(RdsLineHeight lineHeight) =>
                (double)((IMarkupExtension)new Rds.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);

            Span CreateTipSpan(string text, RdsColors color)
            {
                var span = new Span();
                span.SetValue(Span.FontFamilyProperty, RdsFont(RdsFontFamily.Poppins));
                span.SetValue(Span.FontSizeProperty, RdsSize(RdsFontSize.Caption));
                span.SetValue(Span.LineHeightProperty, RdsLine(RdsLineHeight.loose));
                span.Text = text;
                span.TextColor = RdsColor(color);
                return span;
            }

            PaycheckPlanningGuidanceViewRef = this;

            var stackLayout = new StackLayout();

            var tipBlock = new TipBlock();
            tipBlock.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(16, 16, 16, 0));
            tipBlock.SetValue(TipBlock.FlagKeyProperty, "PaycheckPlanning.Setup");
            tipBlock.SetValue(TipBlock.HideOnceProperty, false);
            tipBlock.SetBinding(TipBlock.IsVisibleBindableProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.IsGuidanceActive), converter: new InvertedBoolConverter()));

            var showGuidanceBehavior = new TapGestureBehavior();
            showGuidanceBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("ShowGuidanceCommand", source: this));
            showGuidanceBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "ShowGyidanceTipBlock");
            tipBlock.Behaviors.Add(showGuidanceBehavior);

            var tipText = new FormattedString();
            tipText.Spans.Add(CreateTipSpan("Tip: Get some help in the ", RdsColors.surface_text_05));
            tipText.Spans.Add(CreateTipSpan("paycheck planning walkthrough", RdsColors.surface_background_03));
            tipText.Spans.Add(CreateTipSpan(". ", RdsColors.surface_text_05));
            tipBlock.SetValue(TipBlock.TextProperty, tipText);
            stackLayout.Children.Add(tipBlock);

            var guidanceCard = new LorrivikCard
            {
                Margin = new Thickness(16, 0),
                Padding = new Thickness(16),
                BackgroundColor = RdsColor(RdsColors.ui_background_special_03)
            };
            guidanceCard.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.IsGuidanceActive)));
            guidanceCard.Stroke = (Brush)RdsColor(RdsColors.support_tips_03);
            guidanceCard.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) };

            var cardLayout = new StackLayout();

            var closeImage = new SvgImage
            {
                WidthRequest = 24,
                HeightRequest = 24,
                AutomationId = "CloseButton",
                Source = ImageSource.FromFile("close"),
                HorizontalOptions = LayoutOptions.End
            };
            closeImage.SetValue(SvgImage.ColorProperty, RdsColor(RdsColors.support_tips_03));

            var hideGuidanceBehavior = new TapGestureBehavior();
            hideGuidanceBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("HideGuidanceCommand", source: this));
            hideGuidanceBehavior.SetBinding(AnalyticsBehaviorBase<View>.ElementIdProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.CurrentStep), stringFormat: "{0} Dismiss"));
            closeImage.Behaviors.Add(hideGuidanceBehavior);
            cardLayout.Children.Add(closeImage);

            var iconImage = new SvgImage
            {
                Margin = new Thickness(0, -24, 0, 0),
                HeightRequest = 40
            };
            iconImage.SetBinding(Image.SourceProperty, new Binding(nameof(PaycheckPlanningGuidanceViewModel.Icon)));
            iconImage.HorizontalOptions = LayoutOptions.Center;
            iconImage.VerticalOptions = LayoutOptions.Center;
            cardLayout.Children.Add(iconImage);

            var titleLabel = new Label
            {
                Margin = new Thickness(0, 16, 0, 8)
            };
            titleLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.PoppinsBold));
            titleLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.H5));
            titleLabel.HorizontalTextAlignment = TextAlignment.Center;
            titleLabel.SetValue(Label.LineHeightProperty, RdsLine(RdsLineHeight.none));
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(PaycheckPlanningGuidanceViewModel.Title)));
            titleLabel.TextColor = RdsColor(RdsColors.primary_text);
            cardLayout.Children.Add(titleLabel);

            var subTextLabel = new Label();
            subTextLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Poppins));
            subTextLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Body));
            subTextLabel.HorizontalTextAlignment = TextAlignment.Center;
            subTextLabel.SetValue(Label.LineHeightProperty, RdsLine(RdsLineHeight.none));
            subTextLabel.SetBinding(Label.TextProperty, new Binding(nameof(PaycheckPlanningGuidanceViewModel.SubText)));
            subTextLabel.TextColor = RdsColor(RdsColors.primary_text);
            cardLayout.Children.Add(subTextLabel);

            var bufferCard = new LorrivikCard
            {
                Margin = new Thickness(0, 32, 0, 0),
                Padding = new Thickness(16, 16),
                BackgroundColor = RdsColor(RdsColors.ui_background_special_03)
            };
            bufferCard.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.CurrentStep),
                    converter: new EnumToBoolConverter(),
                    converterParameter: GuidanceStep.StepTwo));
            bufferCard.Stroke = (Brush)RdsColor(RdsColors.support_checklist_03);
            bufferCard.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0) };

            var currencyEntry = new CurrencyEntry();
            CurrencyEntryRef = currencyEntry;
            currencyEntry.SetBinding(CurrencyEntry.AmountProperty, new Binding(nameof(PaycheckPlanningGuidanceViewModel.Buffer)));
            currencyEntry.AutomationId = "ItemAmountEntry";
            currencyEntry.BackgroundColor = RdsColor(RdsColors.ui_background_special_03);
            currencyEntry.SetValue(Entry.FontFamilyProperty, RdsFont(RdsFontFamily.Poppins));
            currencyEntry.SetValue(Entry.FontSizeProperty, RdsSize(RdsFontSize.Body));
            currencyEntry.PlaceholderColor = RdsColor(RdsColors.support_tips_03);
            currencyEntry.TextColor = RdsColor(RdsColors.primary_text);
            bufferCard.Content = currencyEntry;
            cardLayout.Children.Add(bufferCard);

            var safeToSpendLink = new StackLayout
            {
                Margin = new Thickness(0, 8, 0, 0)
            };
            safeToSpendLink.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.CurrentStep),
                    converter: new EnumToBoolConverter(),
                    converterParameter: GuidanceStep.SafeToSpendStep));
            safeToSpendLink.Orientation = StackOrientation.Horizontal;
            safeToSpendLink.HorizontalOptions = LayoutOptions.Center;

            var safeToSpendBehavior = new TapGestureBehavior();
            safeToSpendBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "SafeToSpendHelpLink");
            safeToSpendBehavior.Tapped += OnWhatIsSafeToSpendTapped;
            safeToSpendLink.Behaviors.Add(safeToSpendBehavior);

            var safeToSpendLabel = new Label();
            safeToSpendLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Poppins));
            safeToSpendLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Body));
            safeToSpendLabel.SetValue(Label.LineHeightProperty, RdsLine(RdsLineHeight.none));
            safeToSpendLabel.Text = "What is Safe to Spend?";
            safeToSpendLabel.TextColor = RdsColor(RdsColors.surface_background_03);
            safeToSpendLink.Children.Add(safeToSpendLabel);

            var aboutImage = new SvgImage
            {
                WidthRequest = 16,
                HeightRequest = 16,
                Source = ImageSource.FromFile("about")
            };
            aboutImage.SetValue(SvgImage.ColorProperty, RdsColor(RdsColors.surface_background_03));
            safeToSpendLink.Children.Add(aboutImage);
            cardLayout.Children.Add(safeToSpendLink);

            var showMeButton = new Button
            {
                Margin = new Thickness(0, 32, 0, 0)
            };
            showMeButton.SetBinding(Lorrivik.LorrivikPlus.Maui.Analytics.ButtonAnalytics.ElementIdProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.CurrentStep), stringFormat: "{0} Show Me"));
            showMeButton.AutomationId = "NextButton";
            showMeButton.SetBinding(Button.CommandProperty, new Binding(nameof(PaycheckPlanningGuidanceViewModel.NextCommand)));
            showMeButton.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.IsShowMeButtonVisible)));
            showMeButton.Style = ((IMarkupExtension<Style>)new Buttons { Style = RdsButtons.primary }).ProvideValue(null);
            showMeButton.Text = "Show Me";
            cardLayout.Children.Add(showMeButton);

            var backNextButtons = new PaycheckPlanningGuidanceButtonView();
            backNextButtons.SetValue(PaycheckPlanningGuidanceButtonView.BackButtonTextProperty, "Back");
            backNextButtons.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.IsBackNextButtonsVisible)));
            backNextButtons.SetValue(PaycheckPlanningGuidanceButtonView.NextButtonTextProperty, "Next");
            cardLayout.Children.Add(backNextButtons);

            var notNowButtons = new PaycheckPlanningGuidanceButtonView();
            notNowButtons.SetValue(PaycheckPlanningGuidanceButtonView.BackButtonTextProperty, "Not Now");
            notNowButtons.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(PaycheckPlanningGuidanceViewModel.IsNotNowButtonVisible)));
            notNowButtons.SetValue(PaycheckPlanningGuidanceButtonView.NextButtonTextProperty, "Yes");
            cardLayout.Children.Add(notNowButtons);

            guidanceCard.Content = cardLayout;
            stackLayout.Children.Add(guidanceCard);
            Content = stackLayout;
        }
    }
}
