/*
 * Builds the opt-in modal's view tree in code rather than XAML. It is a three-row grid: a header,
 * a scrolling middle and a shadowed footer of buttons. The middle holds the explanatory text, a
 * hidden phone entry card and hidden legal consent text. Buttons and tap gestures bind to command
 * properties on this view itself, while the phone entry and the Next button bind to Question on
 * the inherited binding context. Design-system tokens are resolved by calling markup extensions
 * directly. The element fields are assigned only after the whole tree is built.
 */
using System.Runtime.CompilerServices;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Color = Microsoft.Maui.Graphics.Color;
using Rds = Lorrivik.DesignSystem.Mobile.Extensions;


namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities
{
    public sealed partial class PhoneOptInModality : ModalityBaseView<IPhoneOptInPromptModel>
    {
        private PhoneOptInModality PhoneOptInModalityRef;
        private Label HeaderLabelRef;
        private Label SubtextLabelRef;
        private LorrivikCard PhoneEntryCardRef;
        private PhoneNumberEntry PhoneNumberEntryLabelRef;
        private Label LegalText;
        private Button NextButtonRef;
        private Button AgreeButtonRef;

        /// <summary>
        /// Root rows are Auto, Star and Auto, so the scroll view takes whatever height the header
        /// and footer leave.
        /// </summary>
        private void InitializeComponent()
        {
            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto)
                }
            };

            var headerLabel = new Label
            {
                Margin = new Thickness(24, 16),
                AutomationId = "HeaderLabel",
                Text = "Are you open to receiving text messages from EveryDollar?"
            };
            ApplyTextStyle(headerLabel, RdsFontFamily.Bold, RdsFontSize.XLarge, RdsLineHeight.Medium, RdsColors.TextPrimary);
            Grid.SetRow(headerLabel, 0);
            rootGrid.Children.Add(headerLabel);

            var scrollView = new ScrollView { Margin = new Thickness(24, 8, 24, 0) };
            Grid.SetRow(scrollView, 1);
            var contentStack = new VerticalStackLayout { Spacing = 16 };

            var subtextLabel = new Label
            {
                AutomationId = "SubtextLabelRef",
                Text = "As you’re working through these items on your to-do list (and more from your lessons), you may run into obstacles and need some guidance or motivation. We’ve got you! We’re here to help.\n\nAre you open to receiving texts from us to help keep you on track and hold you accountable?\n\nDon’t worry! We won’t spam you, and you can opt out any time."
            };
            ApplyTextStyle(subtextLabel, RdsFontFamily.Regular, RdsFontSize.Medium, RdsLineHeight.Medium, RdsColors.TextPrimary);
            contentStack.Children.Add(subtextLabel);

            var phoneEntryCard = new LorrivikCard
            {
                Padding = new Thickness(16, 0),
                HeightRequest = 52,
                BackgroundColor = DesignColor(RdsColors.BackgroundSecondary),
                IsVisible = false,
                Stroke = DesignColor(RdsColors.BorderPrimary)
            };
            phoneEntryCard.GestureRecognizers.Add(CreateTapGesture("BorderTappedCommand"));

            var phoneNumberEntry = new PhoneNumberEntry { AutomationId = "EntryLabel" };
            phoneNumberEntry.SetValue(Entry.FontFamilyProperty, DesignFont(RdsFontFamily.Regular));
            phoneNumberEntry.FontSize = DesignFontSize(RdsFontSize.Large);
            phoneNumberEntry.SetBinding(PhoneNumberEntry.PhoneNumberProperty, new Binding("Question.PhoneNumber"));
            phoneNumberEntry.TextColor = DesignColor(RdsColors.TextPrimary);
            phoneNumberEntry.VerticalOptions = LayoutOptions.Center;
            phoneEntryCard.Content = phoneNumberEntry;
            contentStack.Children.Add(phoneEntryCard);

            var legalText = new FormattedString();
            legalText.Spans.Add(CreateLegalSpan(
                "By providing us your phone number and selecting “Continue”, you are agreeing to be contacted by EveryDollar and Lorrivik Solutions, along with their agents, affiliates, and pros via phone call, and/or text messages, and to the use of an automatic telephone dialing system, artificial or prerecorded voice, and/or AI-generated messages for the purpose of accountability and for the purposes outlined in our ",
                RdsColors.TextPrimary));

            var privacyPolicySpan = CreateLegalSpan("Privacy Policy", RdsColors.TextLink);
            privacyPolicySpan.AutomationId = "PrivacyPolicy";
            privacyPolicySpan.GestureRecognizers.Add(CreateTapGesture("PrivacyPolicyCommand"));
            legalText.Spans.Add(privacyPolicySpan);

            legalText.Spans.Add(CreateLegalSpan(" and ", RdsColors.TextPrimary));

            var termsOfUseSpan = CreateLegalSpan("Terms of Use", RdsColors.TextLink);
            termsOfUseSpan.AutomationId = "TermsOfUse";
            termsOfUseSpan.GestureRecognizers.Add(CreateTapGesture("TermsOfUseCommand"));
            legalText.Spans.Add(termsOfUseSpan);

            legalText.Spans.Add(CreateLegalSpan(
                ". Messaging and data rates may apply. Frequency varies. You may opt-out of receiving text messages at any time by replying with the word STOP from the mobile device receiving the messages. You do not need to provide this consent to receive any products or services from Lorrivik Solutions.",
                RdsColors.TextPrimary));

            var legalLabel = new Label
            {
                AutomationId = "LegalText",
                IsVisible = false,
                FormattedText = legalText
            };
            contentStack.Children.Add(legalLabel);

            scrollView.Content = contentStack;
            rootGrid.Children.Add(scrollView);

            var footerGrid = new Grid
            {
                Padding = new Thickness(24, 24, 24, 16),
                BackgroundColor = DesignColor(RdsColors.BackgroundPrimary),
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 8,
                Shadow = new Shadow
                {
                    Brush = DesignColor(RdsColors.ShadowPrimary),
                    Opacity = 0.035f,
                    Radius = 4f,
                    Offset = new Point(0, -4)
                }
            };
            Grid.SetRow(footerGrid, 2);

            var nextButton = CreateFooterButton("Next", "NextCommand", RdsButtons.Primary, "Continue", 0);
            nextButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("Question.IsAnswered"));
            nextButton.IsVisible = false;
            footerGrid.Children.Add(nextButton);

            var agreeButton = CreateFooterButton("Agree", "ChangeToPhoneEntryCommand", RdsButtons.Primary, "Sign Me Up!", 0);
            footerGrid.Children.Add(agreeButton);

            var skipButton = CreateFooterButton("Skip", "SkipCommand", RdsButtons.Tertiary, "No Thanks", 1);
            footerGrid.Children.Add(skipButton);

            rootGrid.Children.Add(footerGrid);

            PhoneOptInModalityRef = this;
            HeaderLabelRef = headerLabel;
            SubtextLabelRef = subtextLabel;
            PhoneEntryCardRef = phoneEntryCard;
            PhoneNumberEntryLabelRef = phoneNumberEntry;
            LegalText = legalLabel;
            NextButtonRef = nextButton;
            AgreeButtonRef = agreeButton;

            Content = rootGrid;
        }

        private Button CreateFooterButton(string elementId, string commandPath, RdsButtons style, string text, int row)
        {
            var button = new Button { AutomationId = elementId };
            button.SetValue(ButtonAnalytics.ElementIdProperty, elementId);
            // With source set to this, the path resolves on the view rather than its binding
            // context, so each command name must be a property of this class or its base.
            button.SetBinding(Button.CommandProperty, new Binding(commandPath, source: this));
            button.Style = DesignButtonStyle(style);
            button.Text = text;
            Grid.SetRow(button, row);
            return button;
        }

        private TapGestureRecognizer CreateTapGesture(string commandPath)
        {
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: this));
            return tapGesture;
        }

        /// <summary>
        /// Every legal span gets the same regular, medium styling, and only the color differs, with
        /// the link color used for the two tappable spans.
        /// </summary>
        private static Span CreateLegalSpan(string text, RdsColors color)
        {
            var span = new Span();
            span.SetValue(Span.FontFamilyProperty, DesignFont(RdsFontFamily.Regular));
            span.FontSize = DesignFontSize(RdsFontSize.Medium);
            span.LineHeight = DesignLineHeight(RdsLineHeight.Medium);
            span.Text = text;
            span.TextColor = DesignColor(color);
            return span;
        }

        private static void ApplyTextStyle(Label label, RdsFontFamily family, RdsFontSize size, RdsLineHeight lineHeight, RdsColors color)
        {
            label.SetValue(Label.FontFamilyProperty, DesignFont(family));
            label.FontSize = DesignFontSize(size);
            label.LineHeight = DesignLineHeight(lineHeight);
            label.TextColor = DesignColor(color);
        }

        /// <summary>
        /// Each helper creates a design-system markup extension and calls ProvideValue with a null
        /// service provider to resolve a token outside XAML.
        /// </summary>
        private static object DesignFont(RdsFontFamily family) =>
            ((IMarkupExtension)new Rds.FontFamily { RdsFontFamily = family }).ProvideValue(null);

        /// <summary>
        /// The explicit double casts throw InvalidCastException if an extension provides any other
        /// type.
        /// </summary>
        private static double DesignFontSize(RdsFontSize size) =>
            (double)((IMarkupExtension)new Rds.FontSize { RdsFontSize = size }).ProvideValue(null);

        private static double DesignLineHeight(RdsLineHeight lineHeight) =>
            (double)((IMarkupExtension)new Rds.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);

        private static Color DesignColor(RdsColors color) =>
            ((IMarkupExtension<Color>)new Rds.Colors { Color = color }).ProvideValue(null);

        private static Style DesignButtonStyle(RdsButtons style) =>
            ((IMarkupExtension<Style>)new Buttons { Style = style }).ProvideValue(null);
    }
}
